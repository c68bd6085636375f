// Stand-in for the maker's TORMETO.BaseFramework assembly: how an output is carried out.
namespace TORMETO.BaseFramework
{
    /// <summary>出力方法</summary>
    public enum OutputMethodType
    {
        /// <summary>印刷</summary>
        Printing = 0,
        /// <summary>プレビュー</summary>
        Preview,
        /// <summary>テスト印刷</summary>
        TestPrint,
    }
}
