// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BECMS.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>取引先マスタ(cms)の宛先情報。直送先・請求先の住所などを持つ。</summary>
    public class BECMS
    {
        /// <summary>コンストラクタ</summary>
        public BECMS()
        {
        }

        public string cms_mei1 { get; set; }

        public string cms_mei2 { get; set; }

        public string cms_keisyo { get; set; }

        public string cms_mail { get; set; }

        public string cms_ad1 { get; set; }

        public string cms_ad2 { get; set; }

        public string cms_tel { get; set; }

        public string cms_fax { get; set; }

        public string cms_ccd1 { get; set; }

        public string cms_ccd2 { get; set; }

        public string cms_hojin { get; set; }
    }
}
