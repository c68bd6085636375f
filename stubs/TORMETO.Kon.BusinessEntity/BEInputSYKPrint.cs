// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEInputSYKPrint, BEInputSYKH, BEInputSYKT, BEInputSYKK, BEKessaikaisya.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>納品書(売上伝票)の印刷データ。ヘッダ・明細・合計・税率別集計・決済情報を持つ。</summary>
    public class BEInputSYKPrint
    {
        /// <summary>コンストラクタ</summary>
        public BEInputSYKPrint()
        {
            this.InputSYKH = new BEInputSYKH();
            this.InputSYKDList = new List<BEInputSYKD>();
            this.InputSYKT = new BEInputSYKT();
            this.InputSYKK = new BEInputSYKK();
            this.InputSYKZList = new List<BEInputSYKZ>();
            this.ZeiUchiwakeSYKZList = new List<BEInputSYKZ>();
            this.ChokusosakiCMS = new BECMS();
            this.ChokusosakiFMS = new BEFMS();
            this.SeikyusakiCMS = new BECMS();
            this.SeikyusakiFMS = new BEFMS();
        }

        public BEInputSYKH InputSYKH { get; set; }

        public List<BEInputSYKD> InputSYKDList { get; set; }

        public BEInputSYKT InputSYKT { get; set; }

        public BEInputSYKK InputSYKK { get; set; }

        public List<BEInputSYKZ> InputSYKZList { get; set; }

        public List<BEInputSYKZ> ZeiUchiwakeSYKZList { get; set; }

        public BECMS ChokusosakiCMS { get; set; }

        public BEFMS ChokusosakiFMS { get; set; }

        public BECMS SeikyusakiCMS { get; set; }

        public BEFMS SeikyusakiFMS { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEInputSYKPrint target)
        {
            target.InputSYKH = this.InputSYKH;
            target.InputSYKDList = this.InputSYKDList;
            target.InputSYKT = this.InputSYKT;
            target.InputSYKK = this.InputSYKK;
            target.InputSYKZList = this.InputSYKZList;
            target.ZeiUchiwakeSYKZList = this.ZeiUchiwakeSYKZList;
            target.ChokusosakiCMS = this.ChokusosakiCMS;
            target.ChokusosakiFMS = this.ChokusosakiFMS;
            target.SeikyusakiCMS = this.SeikyusakiCMS;
            target.SeikyusakiFMS = this.SeikyusakiFMS;
        }
    }

    /// <summary>売上伝票ヘッダ</summary>
    public class BEInputSYKH
    {
        /// <summary>コンストラクタ</summary>
        public BEInputSYKH()
        {
        }

        public int Id { get; set; }

        public int DenpyoNo { get; set; }

        public string DenpyoNo2 { get; set; }

        public Denku Denku { get; set; }

        public string DenpyoKubun { get; set; }

        public IntDate Uriagebi { get; set; }

        public RevOnOffType UriagebiInji { get; set; }

        public IntDate Seikyubi { get; set; }

        public int SeikyuShimebi { get; set; }

        public MJKbn MitsumoriJuchuKubun { get; set; }

        public int MitsumoriJuchuNo { get; set; }

        public string TokuisakiCode { get; set; }

        public string TokuisakiMei1 { get; set; }

        public string TokuisakiMei2 { get; set; }

        public string SeikyusakiCode { get; set; }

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

        public string SyatenCode { get; set; }

        public string BunruiCode { get; set; }

        public string StoreTorihikisakiCode { get; set; }

        public string SyogoKozaNo { get; set; }

        public string ProCode { get; set; }

        public string ProMei { get; set; }

        public string KigyoCode1 { get; set; }

        public string KigyoCode2 { get; set; }

        public string HojinBango { get; set; }

        public CalcTaxKon SyohizeiTsuchi { get; set; }

        public FractionRoundType KingakuHasu { get; set; }
    }

    /// <summary>売上伝票合計</summary>
    public class BEInputSYKT
    {
        /// <summary>コンストラクタ</summary>
        public BEInputSYKT()
        {
        }

        public decimal UriageGokei { get; set; }

        public decimal SotoZeiGokei { get; set; }

        public decimal Hosei { get; set; }

        public decimal UchiZeiGokei { get; set; }

        public decimal UchiZeiHosei { get; set; }
    }

    /// <summary>売上伝票の決済情報</summary>
    public class BEInputSYKK
    {
        /// <summary>コンストラクタ</summary>
        public BEInputSYKK()
        {
            this.Kessaikaisya = new BEKessaikaisya();
        }

        public IntDate Kessaibi { get; set; }

        public decimal KessaiFee { get; set; }

        public string KessaiTekiyo { get; set; }

        public BEKessaikaisya Kessaikaisya { get; set; }
    }

    /// <summary>決済会社</summary>
    public class BEKessaikaisya
    {
        /// <summary>コンストラクタ</summary>
        public BEKessaikaisya()
        {
        }

        public string KessaikaisyaCode { get; set; }

        public string KessaikaisyaMei1 { get; set; }

        public string KessaikaisyaMei2 { get; set; }

        public string YubinBango { get; set; }

        public string Jyusyo1 { get; set; }

        public string Jyusyo2 { get; set; }

        public string AitesakiTelNo { get; set; }

        public string AitesakiFaxNo { get; set; }

        public string SenpoTantosyaMei { get; set; }

        public string SenpoTantosyaKeisyo { get; set; }

        public string AitesakiKeisyo { get; set; }

        public string KigyoCode1 { get; set; }

        public string KigyoCode2 { get; set; }

        public string HojinBango { get; set; }
    }
}
