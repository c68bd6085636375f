// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEMasterTms, BEMasterTmsCondition.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>取引先マスタ</summary>
    public class BEMasterTms
    {
        /// <summary>コンストラクタ</summary>
        public BEMasterTms()
        {
        }

        public string TorihikisakiCode { get; set; }

        public string TorihikisakiMei1 { get; set; }
    }

    /// <summary>取引先マスタの検索条件</summary>
    public class BEMasterTmsCondition
    {
        /// <summary>コンストラクタ</summary>
        public BEMasterTmsCondition()
        {
            this.TorihikisakiCodeCollection = new List<string>();
        }

        public List<string> TorihikisakiCodeCollection { get; set; }

        public WhereQueryOperator TorihikisakiCodeOperator { get; set; }
    }
}
