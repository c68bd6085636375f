// Stand-in for the maker's TORMETO.BaseFramework assembly: how the file store behind the proxies
// applies a WhereQueryOperator to one column (used by the condition classes).

using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 検索条件の判定
    /// </summary>
    internal static class WhereQuery
    {
        /// <summary>
        /// 単一値の条件を判定します（Greaterthan 以外は等しいかどうか）。
        /// </summary>
        /// <param name="value">行の値</param>
        /// <param name="queryOperator">比較方法</param>
        /// <param name="operand">条件の値</param>
        internal static bool Matches<T>(T value, WhereQueryOperator queryOperator, T operand) where T : IComparable<T>
        {
            if (queryOperator == WhereQueryOperator.Greaterthan)
            {
                return value.CompareTo(operand) > 0;
            }

            return value.CompareTo(operand) == 0;
        }

        /// <summary>
        /// 一覧の条件（In・ArrayInclude）を判定します。
        /// </summary>
        /// <param name="value">行の値</param>
        /// <param name="operands">条件の値の一覧</param>
        internal static bool Matches<T>(T value, ICollection<T> operands)
        {
            return operands.Contains(value);
        }
    }
}
