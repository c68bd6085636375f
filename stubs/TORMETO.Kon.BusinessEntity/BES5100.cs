// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BES5100.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>支払明細書の明細行データ。仕入・支払などの一行を DataKubun と DenpyoSyubetsu で表す。</summary>
    public class BES5100
    {
        /// <summary>データ区分(行の種類)</summary>
        public enum DataKubunType
        {
            /// <summary>明細行</summary>
            MeisaiGyo,
            MeisaiGyo1,
            MeisaiGyo2,
            MeisaiGyo3,
            MeisaiGyo4,
            Tax,
            Total,
            NaZeiGokei,
            ShireGokei,
            ArriTaxTotalRow1,
            ArriTaxTotalRow2,
            ArriTaxTotalRow3,
            ArriTaxTotalRow4,
            ArrivalTotal_TaxTotalRow1,
            ArrivalTotal_TaxTotalRow2,
            ArrivalTotal_TaxTotalRow3,
            ArrivalTotal_TaxTotalRow4,
            ChihouTaxTotalRow1,
            ChihouTaxTotalRow2,
            ChihouTaxTotalRow3,
            ChihouTaxTotalRow4,
            Chihou_HimokuRow,
            Chihou_ZeiUchiwakeRow,
            DenpyoIchiranOut_TotalRow,
            DenpyoIchiran_TotalRow,
            JigyounushiTaxTotalRow1,
            JigyounushiTaxTotalRow2,
            JigyounushiTaxTotalRow3,
            JigyounushiTaxTotalRow4,
            Jigyounushi_HimokuRow,
            Jigyounushi_ZeiUchiwakeRow,
            Nyukasaki_ZeiUchiwakeRow,
            PaymentSummaryOut_TotalRow,
            PaymentSummary_TotalRow,
            ShihonTaxTotalRow1,
            ShihonTaxTotalRow2,
            ShihonTaxTotalRow3,
            ShihonTaxTotalRow4,
            Shihonkin_HimokuRow,
            Shihonkin_ZeiUchiwakeRow,
            ShireGokei1_1,
            ShireGokei1_2,
            ShireGokei1_3,
            ShireGokei1_4,
            ShireGokei2_1,
            ShireGokei2_2,
            ShireGokei2_3,
            ShireGokei2_4,
            ShireGokei3_1,
            ShireGokei3_2,
            ShireGokei3_3,
            ShireGokei3_4,
            ShireGokei4_1,
            ShireGokei4_2,
            ShireGokei4_3,
            ShireGokei4_4,
            ShireNo2N,
            ShireNo2N1,
            ShireNo2N1Ki2N1ZenKai,
            ShireNo2N1Ki2N1ZenKaiLast,
            Shiwake_HimokuRow,
            Shiwake_NyukasakiSummaryRow,
            Shiwake_TotalRow,
            Shiwake_ZeiUchiwakeRow,
            SlipTax_TaxRow,
            Zandaka1,
            Zandaka2,
            ZeiUchiwake1,
            ZeiUchiwake2,
            ZeiUchiwake3,
            ZeiUchiwake4,
        }

        /// <summary>伝票種別</summary>
        public enum DenpyoSyubetsuType
        {
            Shire,
            Seikyu,
            PageHeaderLabel_LabelRow,
        }

        /// <summary>コンストラクタ</summary>
        public BES5100()
        {
        }

        public int Id { get; set; }

        public BES5100.DataKubunType DataKubun { get; set; }

        public BES5100.DenpyoSyubetsuType DenpyoSyubetsu { get; set; }

        public int AitesakiId { get; set; }

        public string ShiharaisakiCode { get; set; }

        public string ShiharaisakiKigyoCode1 { get; set; }

        public string ShiharaisakiKigyoCode2 { get; set; }

        public string ShiharaisakiHojinBango { get; set; }

        public string ShiresakiCode { get; set; }

        public string ShiresakiMei1 { get; set; }

        public string ShiresakiMei2 { get; set; }

        public string ShiresakiYubinBango { get; set; }

        public string ShiresakiJyusyo1 { get; set; }

        public string ShiresakiJyusyo2 { get; set; }

        public string ShiresakiTelNo { get; set; }

        public string ShiresakiFAXNo { get; set; }

        public string KeisyoShiresaki { get; set; }

        public string KeisyoSenpo { get; set; }

        public string SenpoTantosyaMei { get; set; }

        public bool IsNyukasaki { get; set; }

        public string NyukasakiCode { get; set; }

        public string NyukasakiMei1 { get; set; }

        public string NyukasakiMei2 { get; set; }

        public string SpotMei { get; set; }

        public IntDate Hizuke { get; set; }

        public int DenpyoNo { get; set; }

        public string DenpyoNo2 { get; set; }

        public bool IsDenpyoNoInji { get; set; }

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

        public decimal ShireKomoku1 { get; set; }

        public decimal ShireKomoku2 { get; set; }

        public decimal ShireKomoku3 { get; set; }

        public string Biko { get; set; }

        public PaymentType ShiharaiSyubetu { get; set; }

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
        public void CopyTo(BES5100 target)
        {
            target.Id = this.Id;
            target.DataKubun = this.DataKubun;
            target.DenpyoSyubetsu = this.DenpyoSyubetsu;
            target.AitesakiId = this.AitesakiId;
            target.ShiharaisakiCode = this.ShiharaisakiCode;
            target.ShiharaisakiKigyoCode1 = this.ShiharaisakiKigyoCode1;
            target.ShiharaisakiKigyoCode2 = this.ShiharaisakiKigyoCode2;
            target.ShiharaisakiHojinBango = this.ShiharaisakiHojinBango;
            target.ShiresakiCode = this.ShiresakiCode;
            target.ShiresakiMei1 = this.ShiresakiMei1;
            target.ShiresakiMei2 = this.ShiresakiMei2;
            target.ShiresakiYubinBango = this.ShiresakiYubinBango;
            target.ShiresakiJyusyo1 = this.ShiresakiJyusyo1;
            target.ShiresakiJyusyo2 = this.ShiresakiJyusyo2;
            target.ShiresakiTelNo = this.ShiresakiTelNo;
            target.ShiresakiFAXNo = this.ShiresakiFAXNo;
            target.KeisyoShiresaki = this.KeisyoShiresaki;
            target.KeisyoSenpo = this.KeisyoSenpo;
            target.SenpoTantosyaMei = this.SenpoTantosyaMei;
            target.IsNyukasaki = this.IsNyukasaki;
            target.NyukasakiCode = this.NyukasakiCode;
            target.NyukasakiMei1 = this.NyukasakiMei1;
            target.NyukasakiMei2 = this.NyukasakiMei2;
            target.SpotMei = this.SpotMei;
            target.Hizuke = this.Hizuke;
            target.DenpyoNo = this.DenpyoNo;
            target.DenpyoNo2 = this.DenpyoNo2;
            target.IsDenpyoNoInji = this.IsDenpyoNoInji;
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
            target.ShireKomoku1 = this.ShireKomoku1;
            target.ShireKomoku2 = this.ShireKomoku2;
            target.ShireKomoku3 = this.ShireKomoku3;
            target.Biko = this.Biko;
            target.ShiharaiSyubetu = this.ShiharaiSyubetu;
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
            if (this.GetType() != typeof(BES5100) && this.GetType() == target.GetType())
            {
                foreach (System.Reflection.PropertyInfo property in this.GetType().GetProperties())
                {
                    if (property.DeclaringType != typeof(BES5100) && property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    {
                        property.SetValue(target, property.GetValue(this, null), null);
                    }
                }
            }
        }
    }
}
