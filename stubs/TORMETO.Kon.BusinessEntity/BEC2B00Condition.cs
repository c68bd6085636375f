// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BEC2B00Condition.
// Plain data carriers handed in by the calling programs; only the members the client reads are declared.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>バーコードラベルの出力条件</summary>
    public class BEC2B00Condition
    {
        /// <summary>発行部数の決め方</summary>
        public enum HakkoBusuType
        {
        }

        /// <summary>分類区分(並び順)</summary>
        public enum BunruiType
        {
            KeyKubun,
        }

        /// <summary>バーコードにするコード</summary>
        public enum TargetBarCodeType
        {
        }

        /// <summary>コンストラクタ</summary>
        public BEC2B00Condition()
        {
        }

        public BEC2B00Condition.HakkoBusuType HakkoBusu { get; set; }

        public int BasePrintCount { get; set; }

        public int MaisuTate { get; set; }

        public int MaisuYoko { get; set; }

        public int KankakuYoko { get; set; }

        public int KankakuTate { get; set; }

        public int PrintStartColumn { get; set; }

        public int PrintStartRow { get; set; }

        public BEC2B00Condition.BunruiType BunruiKubun { get; set; }

        public bool KubunPageBreak { get; set; }

        public bool IgnoreCheckDigit { get; set; }
    }
}
