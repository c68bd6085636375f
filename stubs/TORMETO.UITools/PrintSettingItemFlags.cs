// Stand-in for the maker's TORMETO.UITools assembly: PrintSettingItemFlags, which items the printer
// settings dialog shows or locks.
using System;

namespace TORMETO.UITools
{
    /// <summary>
    /// 印刷設定ダイアログに表示する項目です。
    /// </summary>
    [Flags]
    public enum PrintSettingItemFlags
    {
        /// <summary>なし</summary>
        None = 0,
        /// <summary>余白の設定がある</summary>
        HasMargin = 0x0001,
        /// <summary>出力の設定がある</summary>
        HasOutput = 0x0002,
        /// <summary>白紙に前回の出力を使う設定を無効にする</summary>
        BlankUsePreOutputDisable = 0x0004,
        /// <summary>白紙ページを印刷しない設定を無効にする</summary>
        IgnoreBlankPagePrintDisable = 0x0008,
        /// <summary>１ページずつ印刷する設定を無効にする</summary>
        PagePrintOneDisable = 0x0010,
        /// <summary>バーコードプリンタ（プリンタ名のみ）</summary>
        BarCodePrinter = 0x0020,
        /// <summary>プリンタ名を表示する</summary>
        PrinterNameVisible = 0x0040,
        /// <summary>印刷倍率を表示する</summary>
        PrintScaleVisible = 0x0080,
        /// <summary>月締め単位を表示する</summary>
        PrintMonthDomainVisible = 0x0100,
        /// <summary>印字する全頁を表示する</summary>
        PrintTotalPageVisible = 0x0200,
        /// <summary>納期を表示する</summary>
        PrintAddToDateVisible = 0x0400,
    }
}
