// Stand-in for the maker's TORMETO.Kon.UIParts.CheckBox assembly: KonMultiCheckBox, the multi
// check box with the type of its item values.
using System;
using System.ComponentModel;

using TORMETO.Controls;

namespace TORMETO.Kon.UIParts.CheckBox
{
    /// <summary>
    /// 項目の値の型を持つ複数選択チェックボックスです。
    /// </summary>
    public class KonMultiCheckBox : TormetoMultiCheckBox
    {
        /// <summary>項目の値の型を取得または設定します。</summary>
        [DefaultValue(TypeCode.String)]
        public TypeCode ItemType { get; set; } = TypeCode.String;
    }
}
