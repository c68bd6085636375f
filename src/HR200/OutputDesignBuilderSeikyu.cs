using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR200
{
    /// <summary>
    /// 請求書の様式設計情報構築クラスです。
    /// </summary>
    public class OutputDesignBuilderSeikyu : OutputDesignBuilderBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="layout">レイアウト情報です。</param>
        public OutputDesignBuilderSeikyu( FWLayoutSeikyu layout )
            : base( layout )
        {
        }
    }
}
