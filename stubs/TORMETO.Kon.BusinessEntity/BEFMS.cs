// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEFMS.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>先方担当者マスタ(fms)の担当者名と敬称。</summary>
    public class BEFMS
    {
        /// <summary>コンストラクタ</summary>
        public BEFMS()
        {
        }

        public string fms_mei { get; set; }

        public string fms_keisyo { get; set; }
    }
}
