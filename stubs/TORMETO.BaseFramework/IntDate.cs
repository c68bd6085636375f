// Stand-in for the maker's TORMETO.BaseFramework assembly: a date held as the integer yyyymmdd.
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 整数 yyyymmdd で持つ日付。0 は日付なし（<see cref="Empty"/>）。
    /// </summary>
    public struct IntDate : IEquatable<IntDate>
    {
        private readonly int m_Value;

        /// <summary>
        /// yyyymmdd の整数から作ります。
        /// </summary>
        public IntDate(int value)
        {
            this.m_Value = value;
        }

        /// <summary>日付なし。</summary>
        public static IntDate Empty
        {
            get { return new IntDate(0); }
        }

        /// <summary>今日の日付。</summary>
        public static IntDate Today
        {
            get
            {
                DateTime today = DateTime.Today;
                return new IntDate(today.Year * 10000 + today.Month * 100 + today.Day);
            }
        }

        /// <summary>yyyymmdd の整数値。</summary>
        public int Value
        {
            get { return this.m_Value; }
        }

        /// <summary>年。</summary>
        public int Year
        {
            get { return this.m_Value / 10000; }
        }

        /// <summary>月。</summary>
        public int Month
        {
            get { return this.m_Value / 100 % 100; }
        }

        /// <summary>日。</summary>
        public int Day
        {
            get { return this.m_Value % 100; }
        }

        /// <summary>yyyymmdd の整数を日付にします。</summary>
        public static explicit operator IntDate(int value)
        {
            return new IntDate(value);
        }

        /// <summary>日付を yyyymmdd の整数にします。</summary>
        public static explicit operator int(IntDate date)
        {
            return date.m_Value;
        }

        public static bool operator ==(IntDate left, IntDate right)
        {
            return left.m_Value == right.m_Value;
        }

        public static bool operator !=(IntDate left, IntDate right)
        {
            return left.m_Value != right.m_Value;
        }

        public bool Equals(IntDate other)
        {
            return this.m_Value == other.m_Value;
        }

        public override bool Equals(object obj)
        {
            return obj is IntDate && this.Equals((IntDate)obj);
        }

        public override int GetHashCode()
        {
            return this.m_Value;
        }

        /// <summary>yyyymmdd の数字を返します。</summary>
        public override string ToString()
        {
            return this.m_Value.ToString();
        }
    }
}
