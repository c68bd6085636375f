namespace TORMETO.Kon.Barcode
{
    using System.Collections.Generic;
    using TORMETO.Kon.BusinessEntity;

    /// <summary>
    /// バーコードラベルのレイアウトの要約（レイアウト番号、名称、バーコードの設定、レイアウト情報）
    /// </summary>
    public class FFLayout
    {
        /// <summary>レイアウト番号</summary>
        public int Id { get; set; }

        /// <summary>レイアウト名称</summary>
        public string Name { get; set; }

        /// <summary>バーコード項目の設定（バーコード項目がない場合は null）</summary>
        public BarCodeSetting BarCodeSetting { get; set; }

        /// <summary>レイアウト情報</summary>
        public List<BERAY> Rays { get; set; }

        /// <summary>カラーで出力するか</summary>
        public bool ColorMode { get; set; }
    }
}
