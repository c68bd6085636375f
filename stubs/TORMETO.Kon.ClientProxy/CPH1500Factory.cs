// Stand-in for the maker's TORMETO.Kon.ClientProxy assembly: the customer master (取引先マスタ) proxy.
// It replaces the server with the file store: table TMS holds the customer master rows (BEMasterTms).

using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.ClientProxy
{
    /// <summary>
    /// 取引先マスタのプロキシを作成します。
    /// </summary>
    public static class CPH1500Factory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPH1500Proxy Create()
        {
            return new CPH1500Proxy();
        }
    }

    /// <summary>
    /// 取引先マスタのプロキシ
    /// </summary>
    public class CPH1500Proxy
    {
        /// <summary>
        /// テーブル名
        /// </summary>
        private const string TableName = "TMS";

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        internal CPH1500Proxy()
        {
        }

        /// <summary>
        /// 取引先を検索します。取引先コードの一覧が指定されていれば、そのいずれかに等しい取引先を返します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="condition">検索条件</param>
        /// <returns>取引先の一覧（コード順）</returns>
        public BusinessEntityResult<List<BEMasterTms>> Find(string callerId, BEMasterTmsCondition condition)
        {
            IEnumerable<BEMasterTms> rows = FileStore.Load<BEMasterTms>(TableName);

            if (condition.TorihikisakiCodeCollection != null && condition.TorihikisakiCodeCollection.Count > 0)
            {
                rows = rows.Where(row => condition.TorihikisakiCodeCollection.Contains(row.TorihikisakiCode));
            }

            return new BusinessEntityResult<List<BEMasterTms>>
            {
                Status = BusinessStatus.Ok,
                Target = rows.OrderBy(row => row.TorihikisakiCode).ToList(),
            };
        }
    }
}
