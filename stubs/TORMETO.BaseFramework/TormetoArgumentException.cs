// Stand-in for the maker's TORMETO.BaseFramework assembly: the exception thrown for an argument out of the expected range.
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 想定外の引数が渡されたときの例外。
    /// </summary>
    public class TormetoArgumentException : ArgumentException
    {
        /// <summary>
        /// 既定のメッセージで作ります。
        /// </summary>
        public TormetoArgumentException()
        {
        }

        /// <summary>
        /// メッセージを指定して作ります。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public TormetoArgumentException(string message)
            : base(message)
        {
        }
    }
}
