// Stand-in for the maker's TORMETO.BaseFramework assembly: how an amount is turned into text.
namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 金額の編集形式。<see cref="StringConverter.ToMoneyString"/> に渡します。
    /// </summary>
    public class MoneyFormat
    {
        /// <summary>小数桁数。</summary>
        public short DecimalDigit { get; set; }

        /// <summary>整数部の最大桁数（0 以下は制限なし）。これを超える上位の桁は落とす。</summary>
        public int IntegerDigit { get; set; }

        /// <summary>編集の指定。</summary>
        public MoneyFlags Flags { get; set; }

        /// <summary>
        /// 編集式（<see cref="ToMoneyFormat"/> で作ったときだけ）。
        /// Z・S = 先頭の 0 を空白にする桁、9 = 0 も印字する桁、',' = 桁区切り、'.' = 小数点、その他は文字として印字。
        /// </summary>
        internal string Picture { get; private set; }

        /// <summary>
        /// 編集式（例："ZZZ,ZZ9"、"SSS,SSZ.99"、"999999"、"\ZZ,ZZ9.99"）から編集形式を作ります。
        /// 結果は編集式と同じ幅で、数字は右詰めに置かれます。
        /// </summary>
        public static MoneyFormat ToMoneyFormat(string picture)
        {
            MoneyFormat format = new MoneyFormat();
            format.Picture = picture ?? string.Empty;
            int point = format.Picture.IndexOf('.');
            short integerDigit = 0;
            short decimalDigit = 0;
            for (int i = 0; i < format.Picture.Length; i++)
            {
                char c = format.Picture[i];
                if (c == 'Z' || c == 'S' || c == '9')
                {
                    if (point >= 0 && i > point)
                    {
                        decimalDigit++;
                    }
                    else
                    {
                        integerDigit++;
                    }
                }
            }
            format.IntegerDigit = integerDigit;
            format.DecimalDigit = decimalDigit;
            if (decimalDigit > 0)
            {
                format.Flags |= MoneyFlags.RoundDownSF;
            }
            if (!format.Picture.Contains("9"))
            {
                format.Flags |= MoneyFlags.ZeroSuppressZ;
            }
            if (format.Picture.Contains(","))
            {
                format.Flags |= MoneyFlags.Thousand;
            }
            return format;
        }
    }
}
