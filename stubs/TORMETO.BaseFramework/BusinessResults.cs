// Stand-in for the maker's TORMETO.BaseFramework assembly: the results the server proxies return.
// A business error comes back as Status == BusinessStatus.Error with a message, never as an exception.

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 業務処理の結果状態
    /// </summary>
    public enum BusinessStatus
    {
        /// <summary>正常</summary>
        Ok,

        /// <summary>業務エラー</summary>
        Error,
    }

    /// <summary>
    /// 業務処理の結果
    /// </summary>
    public class BusinessResult
    {
        /// <summary>
        /// 結果状態
        /// </summary>
        public BusinessStatus Status { get; set; }

        /// <summary>
        /// エラーメッセージ（正常時は null）
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// 対象データを伴う業務処理の結果
    /// </summary>
    /// <typeparam name="T">対象データの型</typeparam>
    public class BusinessEntityResult<T> : BusinessResult
    {
        /// <summary>
        /// 対象データ
        /// </summary>
        public T Target { get; set; }
    }

    /// <summary>
    /// 検索条件の比較方法
    /// </summary>
    public enum WhereQueryOperator
    {
        /// <summary>等しい</summary>
        Equal,

        /// <summary>より大きい</summary>
        Greaterthan,

        /// <summary>一覧のいずれかに等しい</summary>
        In,

        /// <summary>一覧に含まれる</summary>
        ArrayInclude,
    }
}
