// Stand-in for the maker's barcode printing assembly (namespace tormeto.barcode): the errors of barcode output.
using System;

namespace tormeto.barcode
{
    /// <summary>
    /// バーコードを作成できない時の例外
    /// </summary>
    public class BarcodeException : Exception
    {
        public BarcodeException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// 印刷はできたが出力できなかった項目があることを表す例外（ドキュメントの Problems に追加する）
    /// </summary>
    public class PrintOutProblemException : Exception
    {
        public PrintOutProblemException(string message)
            : base(message)
        {
        }
    }
}
