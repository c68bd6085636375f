// Stand-in for the maker's TORMETO.Kon.ClientProxy assembly: the layout-table proxy behind the eight
// CPRAY?Factory classes. It replaces the server with the file store (one table file per document type).

using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.ClientProxy
{
    /// <summary>
    /// 自由様式レイアウト情報（1帳票種別のテーブル）のプロキシ
    /// </summary>
    public class CPRAYProxy
    {
        /// <summary>
        /// 図形・画像の行の区分
        /// </summary>
        private const short ShapeFlid = 4;

        /// <summary>
        /// テーブル名
        /// </summary>
        private readonly string m_TableName;

        /// <summary>
        /// テーブル名を指定してインスタンスを初期化します。
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        internal CPRAYProxy(string tableName)
        {
            this.m_TableName = tableName;
        }

        /// <summary>
        /// 条件に合う行を取得します（レイアウト番号・区分・枝番の順）。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="condition">検索条件（null なら全件）</param>
        public BusinessEntityResult<List<BERAY>> Find(string callerId, BERAYCondition condition)
        {
            List<BERAY> rows = FileStore.Load<BERAY>(this.m_TableName)
                .Where(row => condition == null || condition.Matches(row))
                .OrderBy(row => row.ray_rayno).ThenBy(row => row.ray_flid).ThenBy(row => row.ray_eda)
                .ToList();

            return new BusinessEntityResult<List<BERAY>> { Status = BusinessStatus.Ok, Target = rows };
        }

        /// <summary>
        /// 新しいレイアウトの行を登録します（既にあるレイアウト番号はエラー）。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="rows">登録する行</param>
        public BusinessEntityResult<List<BERAY>> BatchCreate(string callerId, List<BERAY> rows)
        {
            return FileStore.Update<BERAY, BusinessEntityResult<List<BERAY>>>(this.m_TableName, stored =>
            {
                short[] taken = rows.Select(row => row.ray_rayno).Distinct()
                    .Where(no => stored.Any(row => row.ray_rayno == no)).ToArray();

                if (taken.Length > 0)
                {
                    return Error<List<BERAY>>("レイアウト番号 " + string.Join(", ", taken) + " は既に登録されています。");
                }

                stored.AddRange(rows);

                return new BusinessEntityResult<List<BERAY>> { Status = BusinessStatus.Ok, Target = rows.ConvertAll(row => row.Copy()) };
            }, IsOk);
        }

        /// <summary>
        /// レイアウトの行を、渡した行で置き換えます（渡さなかった行は削除されます）。
        /// 図形・画像の行（区分 4）は、レイアウトごとに渡した順で枝番を 0 から振り直します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="rows">保存するレイアウトの全行</param>
        /// <returns>保存した行</returns>
        public BusinessEntityResult<List<BERAY>> BatchModify(string callerId, List<BERAY> rows)
        {
            return FileStore.Update<BERAY, BusinessEntityResult<List<BERAY>>>(this.m_TableName, stored =>
            {
                HashSet<short> layoutNumbers = new HashSet<short>(rows.Select(row => row.ray_rayno));
                List<BERAY> saved = rows.ConvertAll(row => row.Copy());

                foreach (IGrouping<short, BERAY> shapes in saved.Where(row => row.ray_flid == ShapeFlid).GroupBy(row => row.ray_rayno))
                {
                    short eda = 0;
                    foreach (BERAY shape in shapes)
                    {
                        shape.ray_eda = eda++;
                    }
                }

                stored.RemoveAll(row => layoutNumbers.Contains(row.ray_rayno));
                stored.AddRange(saved);

                return new BusinessEntityResult<List<BERAY>> { Status = BusinessStatus.Ok, Target = saved.ConvertAll(row => row.Copy()) };
            });
        }

        /// <summary>
        /// レイアウトの全行を削除します（ないレイアウト番号はエラー）。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNo">レイアウト番号</param>
        public BusinessResult Delete(string callerId, short layoutNo)
        {
            return FileStore.Update<BERAY, BusinessResult>(this.m_TableName, stored =>
            {
                if (stored.RemoveAll(row => row.ray_rayno == layoutNo) == 0)
                {
                    return new BusinessResult
                    {
                        Status = BusinessStatus.Error,
                        Message = "レイアウト番号 " + layoutNo + " は登録されていません。",
                    };
                }

                return new BusinessResult { Status = BusinessStatus.Ok };
            }, IsOk);
        }

        /// <summary>
        /// レイアウトの全行を別のレイアウト番号に複写します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="fromLayoutNo">複写元レイアウト番号</param>
        /// <param name="toLayoutNo">複写先レイアウト番号（既にある番号はエラー）</param>
        /// <returns>複写先のページ設定行</returns>
        public BusinessEntityResult<BERAY> Copy(string callerId, short fromLayoutNo, short toLayoutNo)
        {
            return FileStore.Update<BERAY, BusinessEntityResult<BERAY>>(this.m_TableName, stored =>
            {
                if (stored.Any(row => row.ray_rayno == toLayoutNo))
                {
                    return Error<BERAY>("レイアウト番号 " + toLayoutNo + " は既に登録されています。");
                }

                List<BERAY> copies = stored.FindAll(row => row.ray_rayno == fromLayoutNo).ConvertAll(row => row.Copy());

                if (copies.Count == 0)
                {
                    return Error<BERAY>("レイアウト番号 " + fromLayoutNo + " は登録されていません。");
                }

                copies.ForEach(row => row.ray_rayno = toLayoutNo);
                stored.AddRange(copies);

                return new BusinessEntityResult<BERAY>
                {
                    Status = BusinessStatus.Ok,
                    Target = copies.FirstOrDefault(row => row.ray_flid == BERAY.RayFlidType.Paper),
                };
            }, IsOk);
        }

        /// <summary>
        /// 業務エラーの結果を作成します。
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        private static BusinessEntityResult<T> Error<T>(string message)
        {
            return new BusinessEntityResult<T> { Status = BusinessStatus.Error, Message = message };
        }

        /// <summary>
        /// 結果が正常かどうか（正常のときだけ保存します）
        /// </summary>
        /// <param name="result">結果</param>
        private static bool IsOk(BusinessResult result)
        {
            return result.Status == BusinessStatus.Ok;
        }
    }
}
