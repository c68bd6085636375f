/*
 * Holds the data for one print run. PrintEntity pairs one global record with its list of detail
 * records. The two test-print types implement those record interfaces with a settable key and a
 * row type that is always the constant "Default".
 */
using System.Collections.Generic;
using TORMETO.Kon.Common;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>印刷エンティティ。</summary>
    public class PrintEntity
    {
        /// <summary>全体データ(指定伝票分)</summary>
        public IGlobalRecord Global { get; set; }

        /// <summary>明細データ(指定伝票分)</summary>
        public List<IDetailRecord> Records { get; set; }

        public PrintEntity()
        {
            // Records starts as an empty list, so callers can add detail rows at once. Global
            // stays null until it is assigned.
            this.Records = new List<IDetailRecord>();
        }
    }

    /// <summary>印刷エンティティ（テストプリント専用）(処理なし)</summary>
    public class TestPrintEntityGlobal : IGlobalRecord
    {
        /// <summary>データキー</summary>
        public string Key { get; set; }
    }
    /// <summary>印刷エンティティ（テストプリント専用）(明細)</summary>
    public class TestPrintentityDetail : IDetailRecord
    {
        #region 種類名前空間

        private const string Default = "Default";    // デフォルト

        #endregion

        /// <summary>種類</summary>
        public string RowType
        {
            get
            {
                return Default;
            }
        }


    }
}
