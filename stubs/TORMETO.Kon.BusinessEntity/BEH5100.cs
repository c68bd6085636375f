// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEH5100.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>請求書の明細行データ。売上・入金などの一行を DataKubun と DenpyoSyubetsu で表す。</summary>
    public class BEH5100
    {
        /// <summary>データ区分(行の種類)</summary>
        public enum DataKubunType
        {
            Tokuisaki,
            Nounyusaki,
            UriageMeisai,
            UriageMeigiRow,
            SlipTax,
            BikoKaiPage,
            Gokei,
            DirectName,
            DeliveryName1,
            DeliveryName2,
            DeliveryName3,
            DeliveryName4,
            DenpyoSyukei_1,
            DenpyoSyukei_2,
            DenpyoSyukei_3,
            DenpyoSyukei_4,
            Kei1Row,
            Kei2Row,
            Kei3Row,
            Kei4Row,
            NounyusakiGokei,
            NounyusakiMeisai_1,
            NounyusakiMeisai_2,
            NounyusakiMeisai_3,
            NounyusakiMeisai_4,
            SakiMotoZei1_1,
            SakiMotoZei1_2,
            SakiMotoZei1_3,
            SakiMotoZei1_4,
            SakiMotoZei2_1,
            SakiMotoZei2_2,
            SakiMotoZei2_3,
            SakiMotoZei2_4,
            SakiMotoZei3_1,
            SakiMotoZei3_2,
            SakiMotoZei3_3,
            SakiMotoZei3_4,
            SakiMotoZei4_1,
            SakiMotoZei4_2,
            SakiMotoZei4_3,
            SakiMotoZei4_4,
            SeikyusakiNounyusakiMeisai,
            SeikyusakiShukei,
            SubTotalNonyusaki1,
            SubTotalNonyusaki2,
            SubTotalNonyusaki3,
            SubTotalNonyusaki4,
            Total1_1,
            Total1_2,
            Total1_3,
            Total1_4,
            Total2_1,
            Total2_2,
            Total2_3,
            Total2_4,
            Total3_1,
            Total3_2,
            Total3_3,
            Total3_4,
            Total4_1,
            Total4_2,
            Total4_3,
            Total4_4,
            Zei1,
            Zei2,
            Zei3,
            Zei4,
            ZeiUchiwake,
            ZeiUchiwake1,
            ZeiUchiwake2,
            ZeiUchiwake3,
            ZeiUchiwake4,
            ZeiUchiwakeCaption,
            ZeiUchiwakeGokeiItiran,
            ZeiUchiwakeGokeiItiranHikae,
            ZeiUchiwakeItiran,
            ZeiUchiwakeItiranHikae,
        }

        /// <summary>伝票種別</summary>
        public enum DenpyoSyubetsuType
        {
            Undefined,
            URIAGEDENPYO,
            NYUKINDENPYO,
        }

        /// <summary>コンストラクタ</summary>
        public BEH5100()
        {
        }

        public int Id { get; set; }

        public BEH5100.DataKubunType DataKubun { get; set; }

        public BEH5100.DenpyoSyubetsuType DenpyoSyubetsu { get; set; }

        public int AitesakiId { get; set; }

        public string SeikyusakiCode { get; set; }

        public string SeikyusakiKigyoCode1 { get; set; }

        public string SeikyusakiKigyoCode2 { get; set; }

        public string SeikyusakiHojinBango { get; set; }

        public string TokuisakiCode { get; set; }

        public string TokuisakiMei1 { get; set; }

        public string TokuisakiMei2 { get; set; }

        public string TokuisakiYubinBango { get; set; }

        public string TokuisakiJyusyo1 { get; set; }

        public string TokuisakiJyusyo2 { get; set; }

        public string TokuisakiTelNo { get; set; }

        public string TokuisakiFAXNo { get; set; }

        public string TokuisakiSyatenCode { get; set; }

        public string TokuisakiTorihikisakiCode { get; set; }

        public string KeisyoTokuisaki { get; set; }

        public string KeisyoSenpo { get; set; }

        public string SenpoTantosyaMei { get; set; }

        public bool IsNonyusaki { get; set; }

        public string NonyusakiCode { get; set; }

        public string NonyusakiMei1 { get; set; }

        public string NonyusakiMei2 { get; set; }

        public string ChokusosakiMei1 { get; set; }

        public string ChokusosakiMei2 { get; set; }

        public string ChokusosakiKeisyo { get; set; }

        public string SpotMei { get; set; }

        public IntDate Hizuke { get; set; }

        public int DenpyoNo { get; set; }

        public string DenpyoNo2 { get; set; }

        public bool IsDenpyoNoInji { get; set; }

        public string DenpyoKubun { get; set; }

        public string BunruiCode { get; set; }

        public string Tekiyo { get; set; }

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

        public decimal Tanka { get; set; }

        public Digit TankaKeta { get; set; }

        public decimal BaiTanka { get; set; }

        public decimal BaikaKingaku { get; set; }

        public decimal ZeiRitsu { get; set; }

        public TaxType ZeikomiKubun { get; set; }

        public TaxKind ZeiSyubetsu { get; set; }

        public decimal SotoZeigaku { get; set; }

        public decimal UchiZeigaku { get; set; }

        public decimal CalcKingakuZeinuki { get; set; }

        public decimal CalcKingakuZeikomi { get; set; }

        public decimal CalcKingakuMuzei { get; set; }

        public decimal SyohinKomoku1 { get; set; }

        public decimal SyohinKomoku2 { get; set; }

        public decimal SyohinKomoku3 { get; set; }

        public decimal UriageKomoku1 { get; set; }

        public decimal UriageKomoku2 { get; set; }

        public decimal UriageKomoku3 { get; set; }

        public string Biko { get; set; }

        public PaymentType NyukinSyubetu { get; set; }

        public decimal Genkin { get; set; }

        public decimal Kogite { get; set; }

        public decimal Furikomi { get; set; }

        public decimal Tegata { get; set; }

        public decimal Sosai { get; set; }

        public decimal Nebiki { get; set; }

        public decimal Sonota { get; set; }

        public decimal Densai { get; set; }

        public string TegataNo { get; set; }

        public int TegataKijitsu { get; set; }

        public int ShiharaiKijitsu { get; set; }

        public string KirokuNo { get; set; }

        public decimal Gokei { get; set; }

        public decimal SotoZeiGokei { get; set; }

        public decimal UchiZeiGokei { get; set; }

        public decimal Hoseigaku { get; set; }

        public decimal UchiZeiHoseigaku { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEH5100 target)
        {
            target.Id = this.Id;
            target.DataKubun = this.DataKubun;
            target.DenpyoSyubetsu = this.DenpyoSyubetsu;
            target.AitesakiId = this.AitesakiId;
            target.SeikyusakiCode = this.SeikyusakiCode;
            target.SeikyusakiKigyoCode1 = this.SeikyusakiKigyoCode1;
            target.SeikyusakiKigyoCode2 = this.SeikyusakiKigyoCode2;
            target.SeikyusakiHojinBango = this.SeikyusakiHojinBango;
            target.TokuisakiCode = this.TokuisakiCode;
            target.TokuisakiMei1 = this.TokuisakiMei1;
            target.TokuisakiMei2 = this.TokuisakiMei2;
            target.TokuisakiYubinBango = this.TokuisakiYubinBango;
            target.TokuisakiJyusyo1 = this.TokuisakiJyusyo1;
            target.TokuisakiJyusyo2 = this.TokuisakiJyusyo2;
            target.TokuisakiTelNo = this.TokuisakiTelNo;
            target.TokuisakiFAXNo = this.TokuisakiFAXNo;
            target.TokuisakiSyatenCode = this.TokuisakiSyatenCode;
            target.TokuisakiTorihikisakiCode = this.TokuisakiTorihikisakiCode;
            target.KeisyoTokuisaki = this.KeisyoTokuisaki;
            target.KeisyoSenpo = this.KeisyoSenpo;
            target.SenpoTantosyaMei = this.SenpoTantosyaMei;
            target.IsNonyusaki = this.IsNonyusaki;
            target.NonyusakiCode = this.NonyusakiCode;
            target.NonyusakiMei1 = this.NonyusakiMei1;
            target.NonyusakiMei2 = this.NonyusakiMei2;
            target.ChokusosakiMei1 = this.ChokusosakiMei1;
            target.ChokusosakiMei2 = this.ChokusosakiMei2;
            target.ChokusosakiKeisyo = this.ChokusosakiKeisyo;
            target.SpotMei = this.SpotMei;
            target.Hizuke = this.Hizuke;
            target.DenpyoNo = this.DenpyoNo;
            target.DenpyoNo2 = this.DenpyoNo2;
            target.IsDenpyoNoInji = this.IsDenpyoNoInji;
            target.DenpyoKubun = this.DenpyoKubun;
            target.BunruiCode = this.BunruiCode;
            target.Tekiyo = this.Tekiyo;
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
            target.Tanka = this.Tanka;
            target.TankaKeta = this.TankaKeta;
            target.BaiTanka = this.BaiTanka;
            target.BaikaKingaku = this.BaikaKingaku;
            target.ZeiRitsu = this.ZeiRitsu;
            target.ZeikomiKubun = this.ZeikomiKubun;
            target.ZeiSyubetsu = this.ZeiSyubetsu;
            target.SotoZeigaku = this.SotoZeigaku;
            target.UchiZeigaku = this.UchiZeigaku;
            target.CalcKingakuZeinuki = this.CalcKingakuZeinuki;
            target.CalcKingakuZeikomi = this.CalcKingakuZeikomi;
            target.CalcKingakuMuzei = this.CalcKingakuMuzei;
            target.SyohinKomoku1 = this.SyohinKomoku1;
            target.SyohinKomoku2 = this.SyohinKomoku2;
            target.SyohinKomoku3 = this.SyohinKomoku3;
            target.UriageKomoku1 = this.UriageKomoku1;
            target.UriageKomoku2 = this.UriageKomoku2;
            target.UriageKomoku3 = this.UriageKomoku3;
            target.Biko = this.Biko;
            target.NyukinSyubetu = this.NyukinSyubetu;
            target.Genkin = this.Genkin;
            target.Kogite = this.Kogite;
            target.Furikomi = this.Furikomi;
            target.Tegata = this.Tegata;
            target.Sosai = this.Sosai;
            target.Nebiki = this.Nebiki;
            target.Sonota = this.Sonota;
            target.Densai = this.Densai;
            target.TegataNo = this.TegataNo;
            target.TegataKijitsu = this.TegataKijitsu;
            target.ShiharaiKijitsu = this.ShiharaiKijitsu;
            target.KirokuNo = this.KirokuNo;
            target.Gokei = this.Gokei;
            target.SotoZeiGokei = this.SotoZeiGokei;
            target.UchiZeiGokei = this.UchiZeiGokei;
            target.Hoseigaku = this.Hoseigaku;
            target.UchiZeiHoseigaku = this.UchiZeiHoseigaku;
            // 写し元も出力用クラス（target と同じ型）なら、そのクラスで足した値も写す。
            if (this.GetType() != typeof(BEH5100) && this.GetType() == target.GetType())
            {
                foreach (System.Reflection.PropertyInfo property in this.GetType().GetProperties())
                {
                    if (property.DeclaringType != typeof(BEH5100) && property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    {
                        property.SetValue(target, property.GetValue(this, null), null);
                    }
                }
            }
        }
    }
}
