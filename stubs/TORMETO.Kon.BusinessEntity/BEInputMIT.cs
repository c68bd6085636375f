// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEInputMIT, BEInputMITH, BEInputMITC.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>見積伝票。ヘッダ・明細・コメントを持つ。</summary>
    public class BEInputMIT
    {
        /// <summary>コンストラクタ</summary>
        public BEInputMIT()
        {
            this.InputMITH = new BEInputMITH();
            this.InputMITDList = new List<BEInputMITD>();
            this.InputMITC = new BEInputMITC();
        }

        public BEInputMITH InputMITH { get; set; }

        public List<BEInputMITD> InputMITDList { get; set; }

        public BEInputMITC InputMITC { get; set; }

        /// <summary>全ての値を target (派生した出力用クラス) に写す。入れ子の値は参照を写す。</summary>
        public void CopyTo(BEInputMIT target)
        {
            target.InputMITH = this.InputMITH;
            target.InputMITDList = this.InputMITDList;
            target.InputMITC = this.InputMITC;
        }
    }

    /// <summary>見積伝票ヘッダ</summary>
    public class BEInputMITH
    {
        /// <summary>コンストラクタ</summary>
        public BEInputMITH()
        {
        }

        public int Id { get; set; }

        public int MitsumoriNo { get; set; }

        public string MitsumoriNo2 { get; set; }

        public IntDate Mitsumoribi { get; set; }

        public IntDate Syokaibi { get; set; }

        public string SyokaiNo { get; set; }

        public string Syokaisya { get; set; }

        public PledgeType Seiyaku { get; set; }

        public IntDate Seiyakubi { get; set; }

        public string TokuisakiCode { get; set; }

        public string TokuisakiMei1 { get; set; }

        public string TokuisakiMei2 { get; set; }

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

        public string NonyuKijitsu { get; set; }

        public string NonyuBasyo { get; set; }

        public string ShiharaiHoho { get; set; }

        public string YukoKigen { get; set; }

        public string Yoken { get; set; }

        public string StoreTorihikisakiCode { get; set; }

        public string ProCode { get; set; }

        public string ProMei { get; set; }

        public string KigyoCode1 { get; set; }

        public string KigyoCode2 { get; set; }

        public string HojinBango { get; set; }

        public CalcTaxKon SyohizeiTsuchi { get; set; }

        public FractionRoundType KingakuHasu { get; set; }
    }

    /// <summary>見積伝票のコメント</summary>
    public class BEInputMITC
    {
        /// <summary>コンストラクタ</summary>
        public BEInputMITC()
        {
        }

        public string CommentString { get; set; }
    }
}
