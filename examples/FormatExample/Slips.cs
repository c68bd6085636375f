/*
 * Reads slips from a UTF-8 text file in one pass: a "[slip]" line opens a new slip, and each later
 * key line fills whichever slip was opened last. SlipLine computes each line's amount from its
 * quantity and price. A line without "=", a key line before the first section, or an unknown key
 * throws FormatException, as do bad numbers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FormatExample
{
    /// <summary>一明細：コード、名前、数量、単価</summary>
    internal class SlipLine
    {
        public string Code;
        public string Name;
        public decimal Quantity;
        public decimal Price;

        /// <summary>
        /// Computed on every read, so it follows later changes to Quantity or Price; 3 x 120 gives
        /// 360.
        /// </summary>
        public decimal Amount
        {
            get { return this.Quantity * this.Price; }
        }
    }

    /// <summary>一伝票：番号、相手先コード・名前、明細</summary>
    internal class Slip
    {
        public int No;
        /// <summary>
        /// Code and Name start as empty strings, so a slip whose section lacks those keys still has
        /// non-null values.
        /// </summary>
        public string Code = "";
        public string Name = "";
        /// <summary>
        /// The reference is readonly, but Read adds lines to the list.
        /// </summary>
        public readonly List<SlipLine> Lines = new List<SlipLine>();

        /// <summary>
        /// データファイルを読みます。"[slip]" で伝票が始まり、No= / Code= / Name= と、明細ごとに
        /// Line=コード,名前,数量,単価 を書きます。";" で始まる行は注記です。
        /// </summary>
        public static List<Slip> Read(string path)
        {
            var slips = new List<Slip>();
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                // Trimming first means lines made only of spaces are skipped, and indented lines
                // parse the same as flush ones.
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                // The marker matches in any case, so "[SLIP]" also opens a slip.
                if (line.Equals("[slip]", StringComparison.OrdinalIgnoreCase))
                {
                    slips.Add(new Slip());
                    continue;
                }
                // Only the first "=" splits the line, so a value may itself contain "=";
                // "Name=a=b" gives the name "a=b".
                int eq = line.IndexOf('=');
                if (eq < 0 || slips.Count == 0)
                {
                    throw new FormatException(path + ": " + raw);
                }
                // A repeated key overwrites the earlier value, while each Line key appends one
                // more line.
                Slip slip = slips[slips.Count - 1];
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                switch (key)
                {
                    // Invariant culture makes number parsing independent of the machine's locale,
                    // for example "." as the decimal separator.
                    case "No": slip.No = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "Code": slip.Code = value; break;
                    case "Name": slip.Name = value; break;
                    case "Line":
                        // The value is split on every comma, so a name cannot contain one; fewer
                        // than four fields throws IndexOutOfRangeException and extra fields are
                        // ignored, while "A1,Pen,2,100" gives quantity 2 and price 100.
                        string[] f = value.Split(',');
                        slip.Lines.Add(new SlipLine
                        {
                            Code = f[0].Trim(),
                            Name = f[1].Trim(),
                            Quantity = decimal.Parse(f[2], CultureInfo.InvariantCulture),
                            Price = decimal.Parse(f[3], CultureInfo.InvariantCulture),
                        });
                        break;
                    default: throw new FormatException(path + ": " + raw);
                }
            }
            return slips;
        }
    }
}
