// Stand-in for the maker's TORMETO.BaseFramework assembly: amounts and dates turned into text as
// the callers' formats say.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 金額・日付を文字列に編集します。
    /// </summary>
    public static class StringConverter
    {
        #region 金額

        /// <summary>
        /// 金額を編集形式に従って文字列にします。
        /// ZeroSuppressZ の指定があり値が 0 のときは空文字を返します。
        /// </summary>
        public static string ToMoneyString(MoneyFormat format, decimal value)
        {
            int decimalDigit = Math.Max((int)format.DecimalDigit, 0);
            decimal rounded = (format.Flags & MoneyFlags.RoundDownSF) == MoneyFlags.RoundDownSF
                ? Tool.RoundDown(value, decimalDigit)
                : Math.Round(value, decimalDigit, MidpointRounding.AwayFromZero);
            if ((format.Flags & MoneyFlags.ZeroSuppressZ) == MoneyFlags.ZeroSuppressZ && rounded == 0m)
            {
                return string.Empty;
            }

            bool negative = rounded < 0m;
            string digits = Math.Abs(rounded).ToString("F" + decimalDigit, CultureInfo.InvariantCulture);
            string integerPart = digits;
            string decimalPart = string.Empty;
            int point = digits.IndexOf('.');
            if (point >= 0)
            {
                integerPart = digits.Substring(0, point);
                decimalPart = digits.Substring(point + 1);
            }
            if ((format.Flags & MoneyFlags.OmitDecimalSF) == MoneyFlags.OmitDecimalSF && decimalPart.Trim('0').Length == 0)
            {
                decimalPart = string.Empty;
            }

            if (format.Picture != null)
            {
                return ApplyPicture(format.Picture, negative, integerPart, decimalPart);
            }

            if (format.IntegerDigit > 0 && integerPart.Length > format.IntegerDigit)
            {
                integerPart = integerPart.Substring(integerPart.Length - format.IntegerDigit);
            }
            StringBuilder text = new StringBuilder();
            if (negative)
            {
                text.Append('-');
            }
            text.Append((format.Flags & MoneyFlags.Thousand) == MoneyFlags.Thousand ? GroupThousands(integerPart) : integerPart);
            if (decimalPart.Length > 0)
            {
                text.Append('.').Append(decimalPart);
            }
            return text.ToString();
        }

        private static string GroupThousands(string integerPart)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < integerPart.Length; i++)
            {
                if (i > 0 && (integerPart.Length - i) % 3 == 0)
                {
                    text.Append(',');
                }
                text.Append(integerPart[i]);
            }
            return text.ToString();
        }

        /// <summary>
        /// 編集式に数字を右詰めで置きます。Z・S の桁は先頭の 0 を空白にし、9 の桁は 0 も印字します。
        /// 先頭の 0 が空白になった位置のカンマも空白にします。入りきらない上位の桁は先頭に足します。
        /// 小数点以下が無い（OmitDecimalSF で省いた）ときは編集式の小数点以下を印字しません。
        /// </summary>
        private static string ApplyPicture(string picture, bool negative, string integerPart, string decimalPart)
        {
            int point = picture.IndexOf('.');
            string integerPicture = point >= 0 ? picture.Substring(0, point) : picture;
            string decimalPicture = point >= 0 ? picture.Substring(point + 1) : string.Empty;

            // 整数部：右から数字を割り当てる。
            string significant = integerPart.TrimStart('0');
            char[] result = integerPicture.ToCharArray();
            int next = significant.Length - 1;
            for (int i = result.Length - 1; i >= 0; i--)
            {
                char c = integerPicture[i];
                if (c != 'Z' && c != 'S' && c != '9')
                {
                    continue;
                }
                if (next >= 0)
                {
                    result[i] = significant[next--];
                }
                else
                {
                    result[i] = c == '9' ? '0' : 'Z';
                }
            }
            string overflow = next >= 0 ? significant.Substring(0, next + 1) : string.Empty;

            // 左から：有効な数字より前の Z とカンマは空白。
            bool started = overflow.Length > 0;
            int firstPrinted = -1;
            for (int i = 0; i < result.Length; i++)
            {
                char c = result[i];
                if (c == 'Z')
                {
                    result[i] = ' ';
                }
                else if (c == ',' && integerPicture[i] == ',')
                {
                    if (!started)
                    {
                        result[i] = ' ';
                    }
                }
                else if (char.IsDigit(c) && (integerPicture[i] == 'Z' || integerPicture[i] == 'S' || integerPicture[i] == '9'))
                {
                    if (!started)
                    {
                        firstPrinted = i;
                    }
                    started = true;
                }
            }

            StringBuilder text = new StringBuilder();
            string integerText = overflow + new string(result);
            if (negative)
            {
                // 符号は最初の数字の直前の空白に置く（空白が無ければ先頭に足す）。
                int position = overflow.Length > 0 ? 0 : (firstPrinted >= 0 ? firstPrinted : integerText.Length);
                if (position > 0 && integerText[position - 1] == ' ')
                {
                    integerText = integerText.Remove(position - 1, 1).Insert(position - 1, "-");
                }
                else
                {
                    integerText = "-" + integerText;
                }
            }
            text.Append(integerText);

            if (point >= 0 && decimalPart.Length > 0)
            {
                text.Append('.');
                int d = 0;
                foreach (char c in decimalPicture)
                {
                    if (c == 'Z' || c == 'S' || c == '9')
                    {
                        text.Append(d < decimalPart.Length ? decimalPart[d] : '0');
                        d++;
                    }
                    else
                    {
                        text.Append(c);
                    }
                }
            }
            return text.ToString();
        }

        #endregion

        #region 日付

        /// <summary>
        /// 日付を編集式に従って文字列にします。日付なし（0）は空文字。
        /// 編集式は "ZZZ9年Z9月Z9日"、"99/99/99"、"Z9.Z9" のように、年・月・日の数字の並び（Z または 9）と
        /// 区切り文字からなります。和暦では年は元号の年で、編集式の先頭の元号名は日付の元号名に置き換えます。
        /// </summary>
        /// <param name="format">編集式</param>
        /// <param name="koyomi">暦</param>
        /// <param name="date">日付</param>
        public static string ToDateString(string format, KoyomiMode koyomi, IntDate date)
        {
            if (date == IntDate.Empty)
            {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(format))
            {
                format = "9999/99/99";
            }

            DateTime value;
            try
            {
                value = new DateTime(date.Year, date.Month, date.Day);
            }
            catch (ArgumentOutOfRangeException)
            {
                return string.Empty;
            }

            int year = value.Year;
            string eraPrefix = string.Empty;
            if (koyomi == KoyomiMode.Wareki)
            {
                WarekiDateInfo wareki = WarekiDateInfo.Instance;
                year = wareki.GetYear(value);
                foreach (string name in wareki.GetNames())
                {
                    if (name.Length > 0 && format.StartsWith(name, StringComparison.Ordinal))
                    {
                        eraPrefix = wareki.GetName(value);
                        format = format.Substring(name.Length);
                        break;
                    }
                }
            }

            // 数字の並び（Z・9 の連続）を探す。
            List<int> starts = new List<int>();
            List<int> lengths = new List<int>();
            for (int i = 0; i < format.Length; i++)
            {
                if (format[i] == 'Z' || format[i] == '9')
                {
                    int start = i;
                    while (i + 1 < format.Length && (format[i + 1] == 'Z' || format[i + 1] == '9'))
                    {
                        i++;
                    }
                    starts.Add(start);
                    lengths.Add(i - start + 1);
                }
            }

            char[] fields = AssignDateFields(format, starts, lengths, eraPrefix.Length > 0);
            StringBuilder text = new StringBuilder(eraPrefix);
            int last = 0;
            for (int g = 0; g < starts.Count; g++)
            {
                text.Append(format, last, starts[g] - last);
                int number = fields[g] == 'Y' ? year : (fields[g] == 'M' ? value.Month : value.Day);
                text.Append(FillDigits(format.Substring(starts[g], lengths[g]), number));
                last = starts[g] + lengths[g];
            }
            text.Append(format, last, format.Length - last);
            return text.ToString();
        }

        /// <summary>
        /// 数字の並びごとに年（Y）・月（M）・日（D）を決めます。
        /// 並びの後の「年」「月」「日」があればそれに従い、無ければ並びの数で決めます：
        /// 3つは年月日、2つは先頭が4桁か元号付きなら年月・それ以外は月日、1つは4桁か元号付きなら年・それ以外は日。
        /// </summary>
        private static char[] AssignDateFields(string format, List<int> starts, List<int> lengths, bool hasEra)
        {
            char[] fields = new char[starts.Count];
            bool marked = false;
            for (int g = 0; g < starts.Count; g++)
            {
                int after = starts[g] + lengths[g];
                char marker = after < format.Length ? format[after] : '\0';
                fields[g] = marker == '年' ? 'Y' : marker == '月' ? 'M' : marker == '日' ? 'D' : '\0';
                marked |= fields[g] != '\0';
            }
            if (marked)
            {
                for (int g = 0; g < fields.Length; g++)
                {
                    if (fields[g] == '\0')
                    {
                        fields[g] = 'D';
                    }
                }
                return fields;
            }

            bool yearFirst = starts.Count > 0 && (lengths[0] == 4 || hasEra);
            string order = starts.Count >= 3 ? "YMD" : starts.Count == 2 ? (yearFirst ? "YM" : "MD") : (yearFirst ? "Y" : "D");
            for (int g = 0; g < fields.Length; g++)
            {
                fields[g] = g < order.Length ? order[g] : 'D';
            }
            return fields;
        }

        /// <summary>
        /// 数を並びの桁数に右詰めで置きます（上位の桁は落とす）。Z は先頭の 0 を空白に、9 は 0 を印字します。
        /// </summary>
        private static string FillDigits(string picture, int number)
        {
            string digits = number.ToString(CultureInfo.InvariantCulture).PadLeft(picture.Length, '0');
            digits = digits.Substring(digits.Length - picture.Length);
            char[] result = new char[picture.Length];
            bool started = false;
            for (int i = 0; i < picture.Length; i++)
            {
                bool last = i == picture.Length - 1;
                if (!started && digits[i] == '0' && picture[i] == 'Z' && !last)
                {
                    result[i] = ' ';
                }
                else
                {
                    result[i] = digits[i];
                    started = true;
                }
            }
            return new string(result);
        }

        #endregion
    }
}
