// Stand-in for the maker's barcode printing assembly (namespace tormeto.barcode): the run-time item of a barcode.
using System.Drawing;
using TORMETO.OutputTools;

namespace tormeto.barcode
{
    /// <summary>
    /// 出力中のバーコード項目（レイアウトの種類が OutputItemType.BarCode の項目）
    /// </summary>
    public class BarcodeItem : ItemContext
    {
        internal BarcodeItem(OutputItem source, OutputClass outputClass, int section, RectangleF rect)
            : base(source, outputClass, section, rect)
        {
        }
    }
}
