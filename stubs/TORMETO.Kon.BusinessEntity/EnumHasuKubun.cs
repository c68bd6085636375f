// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the decimal-places setting of a price item.

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>端数区分（小数桁数の設定）</summary>
    public enum EnumHasuKubun
    {
        /// <summary>入力値どおり（小数桁数をデータ桁数と表示桁数から求める。0〜4 は小数桁数そのもの）</summary>
        EntryValue = 5,
    }
}
