// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEInputMITD.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>見積伝票明細</summary>
    public class BEInputMITD
    {
        /// <summary>コンストラクタ</summary>
        public BEInputMITD()
        {
        }

        public int HeaderId { get; set; }

        public SubMark SyokeiMark { get; set; }

        public MasterType MasterKubun { get; set; }

        public string SyohinCode { get; set; }

        public string SyohinCode2 { get; set; }

        public string SyohinCode3 { get; set; }

        public string SenpoSyohinCode { get; set; }

        public string SyohinMei { get; set; }

        public string SyohinMei2 { get; set; }

        public string KikakuKataban { get; set; }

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

        public decimal BaiTanka { get; set; }

        public decimal BaikaKingaku { get; set; }

        public decimal HyojunKakaku2 { get; set; }

        public decimal GenTanka { get; set; }

        public decimal Genka { get; set; }

        public decimal Ararieki { get; set; }

        public decimal RiekiRitsu { get; set; }

        public decimal ZeiRitsu { get; set; }

        public TaxType ZeikomiKubun { get; set; }

        public TaxKind UriageZeiSyubetsu { get; set; }

        public decimal SotoZeigaku { get; set; }

        public decimal UchiZeigaku { get; set; }

        public decimal GenkaZeiRitsu { get; set; }

        public TaxType GenkaZeikomiKubun { get; set; }

        public TaxKind GenkaZeiSyubetsu { get; set; }

        public string SokoCode { get; set; }

        public string SokoMei { get; set; }

        public string Biko { get; set; }

        public decimal SyohinKomoku1 { get; set; }

        public decimal SyohinKomoku2 { get; set; }

        public decimal SyohinKomoku3 { get; set; }

        public decimal UriageKomoku1 { get; set; }

        public decimal UriageKomoku2 { get; set; }

        public decimal UriageKomoku3 { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEInputMITD target)
        {
            target.HeaderId = this.HeaderId;
            target.SyokeiMark = this.SyokeiMark;
            target.MasterKubun = this.MasterKubun;
            target.SyohinCode = this.SyohinCode;
            target.SyohinCode2 = this.SyohinCode2;
            target.SyohinCode3 = this.SyohinCode3;
            target.SenpoSyohinCode = this.SenpoSyohinCode;
            target.SyohinMei = this.SyohinMei;
            target.SyohinMei2 = this.SyohinMei2;
            target.KikakuKataban = this.KikakuKataban;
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
            target.BaiTanka = this.BaiTanka;
            target.BaikaKingaku = this.BaikaKingaku;
            target.HyojunKakaku2 = this.HyojunKakaku2;
            target.GenTanka = this.GenTanka;
            target.Genka = this.Genka;
            target.Ararieki = this.Ararieki;
            target.RiekiRitsu = this.RiekiRitsu;
            target.ZeiRitsu = this.ZeiRitsu;
            target.ZeikomiKubun = this.ZeikomiKubun;
            target.UriageZeiSyubetsu = this.UriageZeiSyubetsu;
            target.SotoZeigaku = this.SotoZeigaku;
            target.UchiZeigaku = this.UchiZeigaku;
            target.GenkaZeiRitsu = this.GenkaZeiRitsu;
            target.GenkaZeikomiKubun = this.GenkaZeikomiKubun;
            target.GenkaZeiSyubetsu = this.GenkaZeiSyubetsu;
            target.SokoCode = this.SokoCode;
            target.SokoMei = this.SokoMei;
            target.Biko = this.Biko;
            target.SyohinKomoku1 = this.SyohinKomoku1;
            target.SyohinKomoku2 = this.SyohinKomoku2;
            target.SyohinKomoku3 = this.SyohinKomoku3;
            target.UriageKomoku1 = this.UriageKomoku1;
            target.UriageKomoku2 = this.UriageKomoku2;
            target.UriageKomoku3 = this.UriageKomoku3;
        }
    }
}
