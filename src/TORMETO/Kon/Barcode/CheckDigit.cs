namespace TORMETO.Kon.Barcode
{
    using System;

    /// <summary>
    /// チェックデジットの計算
    /// </summary>
    public class CheckDigit
    {
        /// <summary>CODE39 の文字と値（並び順が値）</summary>
        private const string Code39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";

        /// <summary>
        /// モジュラス10 ウェイト3（JAN、ITF）のチェックデジットを取得します
        /// </summary>
        /// <param name="code">数字だけのコード（チェックデジットを含まない）</param>
        /// <returns>チェックデジット（1桁）</returns>
        public string Modulus10W3(string code)
        {
            // 右端の桁から 3,1,3,1… の重みを掛けて合計し、10 から引いた一の位
            int sum = 0;
            int weight = 3;
            for (int i = code.Length - 1; i >= 0; i--)
            {
                char c = code[i];
                if (c < '0' || '9' < c)
                {
                    throw new ArgumentException("数字以外の文字が含まれています：" + code);
                }
                sum += (c - '0') * weight;
                weight = (weight == 3) ? 1 : 3;
            }
            return ((10 - sum % 10) % 10).ToString();
        }

        /// <summary>
        /// モジュラス43（CODE39）のチェックキャラクタを取得します
        /// </summary>
        /// <param name="code">スタート・ストップコード（*）を含まないコード</param>
        /// <returns>チェックキャラクタ（1文字）</returns>
        public string Modulus43(string code)
        {
            int sum = 0;
            foreach (char c in code.ToUpperInvariant())
            {
                int value = Code39Chars.IndexOf(c);
                if (value < 0)
                {
                    throw new ArgumentException("CODE39 で使えない文字が含まれています：" + code);
                }
                sum += value;
            }
            return Code39Chars[sum % 43].ToString();
        }
    }
}
