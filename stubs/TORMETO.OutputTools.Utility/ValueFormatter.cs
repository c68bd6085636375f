// Stand-in for the maker's TORMETO.OutputTools assembly: an item's value turned into its printed text.
using System;
using System.Globalization;
using TORMETO.BaseFramework;
using TORMETO.Kon.Tools;

namespace TORMETO.OutputTools.Utility
{
    /// <summary>
    /// 項目の値を、データ型・書式・表示桁数に従って文字列にします。
    /// </summary>
    internal static class ValueFormatter
    {
        /// <summary>金額・数値の書式で桁を表す文字（9 は必ず印字、Z・S はゼロサプレス）</summary>
        private const string NumberPictureChars = "9ZS,.";

        /// <summary>
        /// 項目の値を印字する文字列にします。値が null なら空文字です。
        /// </summary>
        internal static string ToText(ItemContext item, KoyomiMode koyomiMode)
        {
            if (item.Value == null)
            {
                return string.Empty;
            }
            string text = Format(item.Value, item.DataType, item.Format, koyomiMode);
            return Fit(text, item);
        }

        private static string Format(object value, DataType dataType, string format, KoyomiMode koyomiMode)
        {
            // A document that has already made the text clears Format, and the text is printed as it is.
            if (string.IsNullOrEmpty(format))
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            switch (dataType)
            {
                case DataType.Money:
                case DataType.Int:
                    decimal number;
                    return TryGetDecimal(value, out number) ? FormatNumber(format, number) : value.ToString();
                case DataType.DateTime:
                    IntDate date;
                    return TryGetIntDate(value, out date) ? StringConverter.ToDateString(format, koyomiMode, date) : value.ToString();
                default:
                    // A composite format such as "TEL:{0}"; a format without a place holder is printed as it stands.
                    try
                    {
                        return string.Format(CultureInfo.CurrentCulture, format, value);
                    }
                    catch (FormatException)
                    {
                        return value.ToString();
                    }
            }
        }

        /// <summary>
        /// 金額・数値を書式（例 "SSS,SSZ.99入"）で文字列にします。書式の前後の文字はそのまま付けます。
        /// </summary>
        private static string FormatNumber(string format, decimal value)
        {
            int start = 0;
            while (start < format.Length && NumberPictureChars.IndexOf(format[start]) < 0)
            {
                start++;
            }
            int end = format.Length;
            while (end > start && NumberPictureChars.IndexOf(format[end - 1]) < 0)
            {
                end--;
            }
            if (start == end)
            {
                return format.Substring(0, start) + value.ToString(CultureInfo.InvariantCulture);
            }
            string picture = format.Substring(start, end - start);
            string number = StringConverter.ToMoneyString(MoneyFormat.ToMoneyFormat(picture), value);
            return format.Substring(0, start) + number + format.Substring(end);
        }

        /// <summary>
        /// 表示桁数を超える文字列を切ります。数値は右側（下の桁）を、文字列は先頭側を残します。
        /// 自動調整の項目と日付（年号・区切りは桁数の外）は切らずに、描画で文字送りを詰めます。
        /// </summary>
        private static string Fit(string text, ItemContext item)
        {
            if (item.DisplayDigits <= 0 || item.LengthOverAction == LengthOverAction.AutoAdjust
                || item.DataType == DataType.DateTime || TextPainter.GetWidth(text) <= item.DisplayDigits)
            {
                return text;
            }
            if (item.DataType == DataType.Money || item.DataType == DataType.Int)
            {
                string tail = text;
                while (TextPainter.GetWidth(tail) > item.DisplayDigits)
                {
                    tail = tail.Substring(1);
                }
                return tail;
            }
            return TextPainter.CutTail(text, item.DisplayDigits);
        }

        private static bool TryGetDecimal(object value, out decimal number)
        {
            if (value is string)
            {
                return decimal.TryParse((string)value, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
            }
            try
            {
                number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
            {
                number = 0m;
                return false;
            }
        }

        private static bool TryGetIntDate(object value, out IntDate date)
        {
            if (value is IntDate)
            {
                date = (IntDate)value;
                return true;
            }
            if (value is DateTime)
            {
                DateTime dateTime = (DateTime)value;
                date = (IntDate)(dateTime.Year * 10000 + dateTime.Month * 100 + dateTime.Day);
                return true;
            }
            if (value is int)
            {
                date = (IntDate)(int)value;
                return true;
            }
            date = default(IntDate);
            return false;
        }
    }
}
