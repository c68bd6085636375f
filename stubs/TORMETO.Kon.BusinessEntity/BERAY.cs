// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BERAY, one row of a free-format layout table.
// 57 columns (the same ones ImportX reads from an exported row), value equality over all of them.

using System;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>
    /// 自由様式レイアウト情報（レイアウトテーブルの1行）
    /// </summary>
    [Serializable]
    public class BERAY : IEquatable<BERAY>
    {
        /// <summary>
        /// ray_flid の値（区分）
        /// </summary>
        public static class RayFlidType
        {
            /// <summary>ページ設定</summary>
            public const short Paper = 0;

            /// <summary>固定印字</summary>
            public const short Drt001 = 1;

            /// <summary>印刷項目</summary>
            public const short Seikyu = 2;

            /// <summary>タイトル</summary>
            public const short Title = 3;
        }
        /// <summary>
        /// 区分（0:ページ設定 1:固定印字 2:印刷項目 3:タイトル 4:図形・画像）
        /// </summary>
        public short ray_flid { get; set; }
        /// <summary>
        /// レイアウト番号
        /// </summary>
        public short ray_rayno { get; set; }
        /// <summary>
        /// 枝番（区分内の項目番号）
        /// </summary>
        public short ray_eda { get; set; }
        /// <summary>
        /// 整数項目0
        /// </summary>
        public short ray_intg0 { get; set; }
        /// <summary>
        /// 整数項目1
        /// </summary>
        public short ray_intg1 { get; set; }
        /// <summary>
        /// 整数項目2
        /// </summary>
        public short ray_intg2 { get; set; }
        /// <summary>
        /// 整数項目3
        /// </summary>
        public short ray_intg3 { get; set; }
        /// <summary>
        /// 整数項目4
        /// </summary>
        public short ray_intg4 { get; set; }
        /// <summary>
        /// 整数項目5
        /// </summary>
        public short ray_intg5 { get; set; }
        /// <summary>
        /// 整数項目6
        /// </summary>
        public short ray_intg6 { get; set; }
        /// <summary>
        /// 整数項目7
        /// </summary>
        public short ray_intg7 { get; set; }
        /// <summary>
        /// 整数項目8
        /// </summary>
        public short ray_intg8 { get; set; }
        /// <summary>
        /// 整数項目9
        /// </summary>
        public short ray_intg9 { get; set; }
        /// <summary>
        /// 整数項目10
        /// </summary>
        public short ray_intg10 { get; set; }
        /// <summary>
        /// 整数項目11
        /// </summary>
        public short ray_intg11 { get; set; }
        /// <summary>
        /// 整数項目12
        /// </summary>
        public short ray_intg12 { get; set; }
        /// <summary>
        /// 整数項目13
        /// </summary>
        public short ray_intg13 { get; set; }
        /// <summary>
        /// 整数項目14
        /// </summary>
        public short ray_intg14 { get; set; }
        /// <summary>
        /// 整数項目15
        /// </summary>
        public short ray_intg15 { get; set; }
        /// <summary>
        /// 整数項目16
        /// </summary>
        public short ray_intg16 { get; set; }
        /// <summary>
        /// 整数項目17
        /// </summary>
        public short ray_intg17 { get; set; }
        /// <summary>
        /// 整数項目18
        /// </summary>
        public short ray_intg18 { get; set; }
        /// <summary>
        /// 整数項目19
        /// </summary>
        public short ray_intg19 { get; set; }
        /// <summary>
        /// 整数項目20
        /// </summary>
        public short ray_intg20 { get; set; }
        /// <summary>
        /// 整数項目21
        /// </summary>
        public short ray_intg21 { get; set; }
        /// <summary>
        /// 整数項目22
        /// </summary>
        public short ray_intg22 { get; set; }
        /// <summary>
        /// 整数項目23
        /// </summary>
        public short ray_intg23 { get; set; }
        /// <summary>
        /// 整数項目24
        /// </summary>
        public short ray_intg24 { get; set; }
        /// <summary>
        /// 整数項目25
        /// </summary>
        public short ray_intg25 { get; set; }
        /// <summary>
        /// 整数項目26
        /// </summary>
        public short ray_intg26 { get; set; }
        /// <summary>
        /// 整数項目27
        /// </summary>
        public short ray_intg27 { get; set; }
        /// <summary>
        /// 整数項目28
        /// </summary>
        public short ray_intg28 { get; set; }
        /// <summary>
        /// 整数項目29
        /// </summary>
        public short ray_intg29 { get; set; }
        /// <summary>
        /// 整数項目30
        /// </summary>
        public short ray_intg30 { get; set; }
        /// <summary>
        /// 整数項目31
        /// </summary>
        public short ray_intg31 { get; set; }
        /// <summary>
        /// 整数項目32
        /// </summary>
        public short ray_intg32 { get; set; }
        /// <summary>
        /// 整数項目33
        /// </summary>
        public short ray_intg33 { get; set; }
        /// <summary>
        /// 整数項目34
        /// </summary>
        public short ray_intg34 { get; set; }
        /// <summary>
        /// 整数項目35
        /// </summary>
        public short ray_intg35 { get; set; }
        /// <summary>
        /// 整数項目36
        /// </summary>
        public short ray_intg36 { get; set; }
        /// <summary>
        /// 整数項目37
        /// </summary>
        public short ray_intg37 { get; set; }
        /// <summary>
        /// 整数項目38
        /// </summary>
        public short ray_intg38 { get; set; }
        /// <summary>
        /// 整数項目39
        /// </summary>
        public short ray_intg39 { get; set; }
        /// <summary>
        /// 長整数項目0
        /// </summary>
        public int ray_lng0 { get; set; }
        /// <summary>
        /// 長整数項目1
        /// </summary>
        public int ray_lng1 { get; set; }
        /// <summary>
        /// 長整数項目2
        /// </summary>
        public int ray_lng2 { get; set; }
        /// <summary>
        /// 長整数項目3
        /// </summary>
        public int ray_lng3 { get; set; }
        /// <summary>
        /// 長整数項目4
        /// </summary>
        public int ray_lng4 { get; set; }
        /// <summary>
        /// 長整数項目5
        /// </summary>
        public int ray_lng5 { get; set; }
        /// <summary>
        /// 長整数項目6
        /// </summary>
        public int ray_lng6 { get; set; }
        /// <summary>
        /// 長整数項目7
        /// </summary>
        public int ray_lng7 { get; set; }
        /// <summary>
        /// 長整数項目8
        /// </summary>
        public int ray_lng8 { get; set; }
        /// <summary>
        /// 長整数項目9
        /// </summary>
        public int ray_lng9 { get; set; }
        /// <summary>
        /// 文字列項目0
        /// </summary>
        public string ray_str0 { get; set; }
        /// <summary>
        /// 文字列項目1
        /// </summary>
        public string ray_str1 { get; set; }
        /// <summary>
        /// 文字列項目2
        /// </summary>
        public string ray_str2 { get; set; }
        /// <summary>
        /// フォント名
        /// </summary>
        public string ray_font { get; set; }
        /// <summary>
        /// 全項目を写した新しい行を返します。
        /// </summary>
        internal BERAY Copy()
        {
            return (BERAY)this.MemberwiseClone();
        }

        /// <summary>
        /// 全項目が等しいかどうかを返します。
        /// </summary>
        /// <param name="other">比較対象</param>
        public bool Equals(BERAY other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return this.ray_flid == other.ray_flid &&
                this.ray_rayno == other.ray_rayno &&
                this.ray_eda == other.ray_eda &&
                this.ray_intg0 == other.ray_intg0 &&
                this.ray_intg1 == other.ray_intg1 &&
                this.ray_intg2 == other.ray_intg2 &&
                this.ray_intg3 == other.ray_intg3 &&
                this.ray_intg4 == other.ray_intg4 &&
                this.ray_intg5 == other.ray_intg5 &&
                this.ray_intg6 == other.ray_intg6 &&
                this.ray_intg7 == other.ray_intg7 &&
                this.ray_intg8 == other.ray_intg8 &&
                this.ray_intg9 == other.ray_intg9 &&
                this.ray_intg10 == other.ray_intg10 &&
                this.ray_intg11 == other.ray_intg11 &&
                this.ray_intg12 == other.ray_intg12 &&
                this.ray_intg13 == other.ray_intg13 &&
                this.ray_intg14 == other.ray_intg14 &&
                this.ray_intg15 == other.ray_intg15 &&
                this.ray_intg16 == other.ray_intg16 &&
                this.ray_intg17 == other.ray_intg17 &&
                this.ray_intg18 == other.ray_intg18 &&
                this.ray_intg19 == other.ray_intg19 &&
                this.ray_intg20 == other.ray_intg20 &&
                this.ray_intg21 == other.ray_intg21 &&
                this.ray_intg22 == other.ray_intg22 &&
                this.ray_intg23 == other.ray_intg23 &&
                this.ray_intg24 == other.ray_intg24 &&
                this.ray_intg25 == other.ray_intg25 &&
                this.ray_intg26 == other.ray_intg26 &&
                this.ray_intg27 == other.ray_intg27 &&
                this.ray_intg28 == other.ray_intg28 &&
                this.ray_intg29 == other.ray_intg29 &&
                this.ray_intg30 == other.ray_intg30 &&
                this.ray_intg31 == other.ray_intg31 &&
                this.ray_intg32 == other.ray_intg32 &&
                this.ray_intg33 == other.ray_intg33 &&
                this.ray_intg34 == other.ray_intg34 &&
                this.ray_intg35 == other.ray_intg35 &&
                this.ray_intg36 == other.ray_intg36 &&
                this.ray_intg37 == other.ray_intg37 &&
                this.ray_intg38 == other.ray_intg38 &&
                this.ray_intg39 == other.ray_intg39 &&
                this.ray_lng0 == other.ray_lng0 &&
                this.ray_lng1 == other.ray_lng1 &&
                this.ray_lng2 == other.ray_lng2 &&
                this.ray_lng3 == other.ray_lng3 &&
                this.ray_lng4 == other.ray_lng4 &&
                this.ray_lng5 == other.ray_lng5 &&
                this.ray_lng6 == other.ray_lng6 &&
                this.ray_lng7 == other.ray_lng7 &&
                this.ray_lng8 == other.ray_lng8 &&
                this.ray_lng9 == other.ray_lng9 &&
                string.Equals(this.ray_str0, other.ray_str0) &&
                string.Equals(this.ray_str1, other.ray_str1) &&
                string.Equals(this.ray_str2, other.ray_str2) &&
                string.Equals(this.ray_font, other.ray_font);
        }

        /// <summary>
        /// 全項目が等しいかどうかを返します。
        /// </summary>
        /// <param name="obj">比較対象</param>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as BERAY);
        }

        /// <summary>
        /// キー項目（レイアウト番号・区分・枝番）からハッシュ値を返します。
        /// </summary>
        public override int GetHashCode()
        {
            return (this.ray_rayno << 20) ^ (this.ray_flid << 16) ^ this.ray_eda;
        }
    }
}
