// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEOrderDetail, BEInputHACD.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>発注伝票明細</summary>
    public class BEOrderDetail
    {
        /// <summary>コンストラクタ</summary>
        public BEOrderDetail()
        {
            this.HACD = new BEInputHACD();
        }

        public int HeaderId { get; set; }

        public int MeisaiChumonNo { get; set; }

        public IntDate MeisaiNoki { get; set; }

        public MasterType MasterKubun { get; set; }

        public string JuchuTokuisakiCode { get; set; }

        public string SyohinCode { get; set; }

        public string SyohinCode2 { get; set; }

        public string SyohinCode3 { get; set; }

        public string SenpoSyohinCode { get; set; }

        public string SyohinMei { get; set; }

        public string SyohinMei2 { get; set; }

        public decimal Irisu { get; set; }

        public Digit IrisuKeta { get; set; }

        public decimal Hakosu { get; set; }

        public Digit HakosuKeta { get; set; }

        public decimal Suryo { get; set; }

        public Digit SuryoKeta { get; set; }

        public decimal BaraSuryo { get; set; }

        public string Tani { get; set; }

        public PkbnType TaniKubun { get; set; }

        public string TaniKubun1Tani { get; set; }

        public string TaniComment { get; set; }

        public decimal Tanka { get; set; }

        public Digit TankaKeta { get; set; }

        public decimal Kingaku { get; set; }

        public decimal ZeiRitsu { get; set; }

        public TaxType ZeikomiKubun { get; set; }

        public TaxKind ZeiSyubetsu { get; set; }

        public decimal SotoZeigaku { get; set; }

        public decimal UchiZeigaku { get; set; }

        public string Biko { get; set; }

        public BEInputHACD HACD { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEOrderDetail target)
        {
            target.HeaderId = this.HeaderId;
            target.MeisaiChumonNo = this.MeisaiChumonNo;
            target.MeisaiNoki = this.MeisaiNoki;
            target.MasterKubun = this.MasterKubun;
            target.JuchuTokuisakiCode = this.JuchuTokuisakiCode;
            target.SyohinCode = this.SyohinCode;
            target.SyohinCode2 = this.SyohinCode2;
            target.SyohinCode3 = this.SyohinCode3;
            target.SenpoSyohinCode = this.SenpoSyohinCode;
            target.SyohinMei = this.SyohinMei;
            target.SyohinMei2 = this.SyohinMei2;
            target.Irisu = this.Irisu;
            target.IrisuKeta = this.IrisuKeta;
            target.Hakosu = this.Hakosu;
            target.HakosuKeta = this.HakosuKeta;
            target.Suryo = this.Suryo;
            target.SuryoKeta = this.SuryoKeta;
            target.BaraSuryo = this.BaraSuryo;
            target.Tani = this.Tani;
            target.TaniKubun = this.TaniKubun;
            target.TaniKubun1Tani = this.TaniKubun1Tani;
            target.TaniComment = this.TaniComment;
            target.Tanka = this.Tanka;
            target.TankaKeta = this.TankaKeta;
            target.Kingaku = this.Kingaku;
            target.ZeiRitsu = this.ZeiRitsu;
            target.ZeikomiKubun = this.ZeikomiKubun;
            target.ZeiSyubetsu = this.ZeiSyubetsu;
            target.SotoZeigaku = this.SotoZeigaku;
            target.UchiZeigaku = this.UchiZeigaku;
            target.Biko = this.Biko;
            target.HACD = this.HACD;
        }
    }

    /// <summary>発注入力明細</summary>
    public class BEInputHACD
    {
        /// <summary>コンストラクタ</summary>
        public BEInputHACD()
        {
        }

        public IntDate Noki { get; set; }

        public string KikakuKataban { get; set; }

        public string Color { get; set; }

        public string Size { get; set; }

        public string SokoCode { get; set; }

        public string SokoMei { get; set; }

        public decimal ZeiRitsu { get; set; }

        public TaxKind ShireZeiSyubetsu { get; set; }

        public decimal SyohinKomoku1 { get; set; }

        public decimal SyohinKomoku2 { get; set; }

        public decimal SyohinKomoku3 { get; set; }

        public decimal ShireKomoku1 { get; set; }

        public decimal ShireKomoku2 { get; set; }

        public decimal ShireKomoku3 { get; set; }
    }
}
