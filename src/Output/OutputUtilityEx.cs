/*
 * Shared text and drawing helpers for printed output: money formatting, clipping numbers from the
 * right, splitting text over two rows, wrapping multi-line comments, labels placed after a master
 * item, and name-plus-honorific text. The GetMoneyText overloads that take a DocumentContext read
 * the item's format, clear it on the item, and forward to value-based overloads. Those build a
 * MoneyFormat with GetMoneyFormat, convert with StringConverter.ToMoneyString, and clip the result
 * with GetSubstringMoney. Drawing goes through DrawItemCore, which selects the item on the
 * DrawContext so its font, colours and format apply, paints background, hatch and frame, then
 * draws the string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Kon.Tools;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <sumary>
    /// 出力ツールの拡張クラス。
    /// </sumary>

    public static class OutputUtilityEx
    {
        #region 全角文字1／2文字分幅取得

        /// <sumary>
        /// 全角文字1／2文字分幅取得
        /// </sumary>

        /// <remarks>
        /// 金額表示計算の際に必要となる文字1文字分幅を取得する
        /// 半角／全角文字が混入している金額設定に整合性をとるため
        /// 文字列の幅の差分で判定を行う
        /// </remarks>

        public static float GetHalfStrWidthFW(Font font)
        {
            // A throwaway Control supplies a Graphics to measure with. The control, the Graphics
            // and the StringFormat are all disposed on return. Measurements are in document units,
            // and NoWrap keeps both strings on one line.
            using (var dm = new Control())
            {
                using (var g = dm.CreateGraphics())
                {
                    using (var format = new StringFormat(StringFormat.GenericTypographic))
                    {
                        g.PageUnit = GraphicsUnit.Document;
                        format.FormatFlags |= StringFormatFlags.NoWrap;

                        //あるフォントでXのみの文字列の幅を取得し
                        var wX = g.MeasureString("X", font, 1000, format).Width;

                        //あるフォントでXXの文字列の幅を取得し
                        return g.MeasureString("XX", font, 1000, format).Width - wX;//XXの幅（２文字の幅）から
                                                                                    //Xのみの幅（１文字の幅）を引いた値
                    }
                }
            }
        }

        #endregion

        /// <sumary>
        /// Ｓ番項目の座標を設定する。
        /// </sumary>
        /// <param name="master"></param>
        /// <param name="drawContext"></param>
        /// <param name="servant"></param>
        /// <returns></returns>
        private static RectangleF GetAutoItemRect(AutoLayoutItem master, DrawContext drawContext, AutoLayoutItem servant)
        {
            // The servant starts where the master's text ends: a master 100 wide with 10 display
            // digits and text length 4 places the servant 40 to the right of the master's left
            // edge. The servant keeps the master's Y and its own height.
            var charWidth = master.Rect.Width / master.DisplayDigits;
            var length = TORMETO.BaseFramework.StringTool.GetStringLength(master.DisplayText);
            var x = charWidth * length;

            x = master.Rect.X + x;

            // The servant is made current first, so drawContext.Font is the servant's font when
            // the extra half-width character is measured.
            drawContext.SetCurrentItem(servant.OutputClass, servant.RowType, servant.ColumnType, servant.Name);
            var width = servant.Rect.Width + GetHalfStrWidthFW(drawContext.Font);

            return new RectangleF(x,
                                master.Rect.Y,                          //親のＹ座標
                                width,                                  //子の長
								servant.Rect.Height);                   //子の高さ
        }

        /// <sumary>
        /// 金額出力のフォーマットオブジェクトを取得する。
        /// </sumary>
        /// <param name="decimalDigit">金額項目タグに設定された小数桁数</param>
        /// <param name="formatText"></param>
        /// <param name="printDecimal"></param>
        /// <returns></returns>
        public static MoneyFormat GetMoneyFormat(int decimalDigit, string formatText, bool printDecimal)
        {
            MoneyFormat moneyFormat = new MoneyFormat();

            // A '9' anywhere in the format turns off the Z zero-suppression flag below; only
            // formats without any '9' receive ZeroSuppressZ. A ',' anywhere in the format adds
            // thousands separators.
            bool zeroSuppress = formatText.Contains('9');
            bool thousandSeparator = formatText.Contains(',');
            moneyFormat.DecimalDigit = (short)decimalDigit;
            // The integer part is allowed 30 digits.
            moneyFormat.IntegerDigit = 30;
            if (moneyFormat.DecimalDigit > 0)
            {
                // Flags is assigned here, not combined, so RoundDownSF is present only when there
                // are decimal places; the later flags are ORed onto it.
                moneyFormat.Flags = MoneyFlags.RoundDownSF;
            }
            if (printDecimal == false)
            {
                moneyFormat.Flags |= MoneyFlags.OmitDecimalSF;
            }
            if (zeroSuppress == false)
            {
                moneyFormat.Flags |= MoneyFlags.ZeroSuppressZ;
            }
            if (thousandSeparator == true)
            {
                moneyFormat.Flags |= MoneyFlags.Thousand;
            }
            return moneyFormat;
        }

        /// <summary>
        /// 指定された文字列を右から指定文字分切取る
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="length">長</param>
        /// <returns></returns>
        public static string GetSubstringMoney(string text, int length)
        {
            // Keeps the rightmost length characters. If the cut would start at the decimal point,
            // the window shifts one character left. If it would start at a thousands comma, the
            // comma is replaced by the digit just left of the cut, so the result never begins with
            // a separator.
            if (text.Length <= length)
            {
                return text;
            }

            var setPos = text.Length - length;
            var returnValue = StringTool.GetSubString(text, setPos, length);

            if (returnValue.StartsWith("."))//切り出しの先頭が小数点の場合
            {
                returnValue = StringTool.GetSubString(text, setPos - 1, length);
            }

            if (returnValue.StartsWith(","))//切り出しの先頭が千位カンマの場合
            {
                returnValue = returnValue.Remove(0, 1);
                returnValue = returnValue.Insert(0, text[setPos - 1].ToString());
            }

            return returnValue;
        }

        /// <summary>
        /// 金額を指定されたフォーマットで指定された桁数表示にして返す。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        internal static string GetMoneyText(decimal value, DocumentContext context)
        {
            // The format is read and then cleared on the item, and the text is formatted to the
            // item's display digits. The other context overloads follow the same order.
            string formatText = context.Item.Format;
            context.Item.Format = string.Empty;
            return GetMoneyText(value, context.Item.DisplayDigits, formatText);
        }

        internal static string GetMoneyText(decimal value, DocumentContext context, string prefix, string suffix)
        {
            string formatText = context.Item.Format;
            context.Item.Format = string.Empty;
            return GetMoneyText(value, context.Item.DisplayDigits, formatText, prefix, suffix);
        }

        internal static string GetMoneyText(decimal value, int decimalDigit, int dataDigit, DocumentContext context,
            bool printDecimal, bool zeroMatchWithData)
        {
            string formatText = context.Item.Format;
            context.Item.Format = string.Empty;
            return GetMoneyText(value, decimalDigit, dataDigit, context.Item.DisplayDigits, formatText, printDecimal, zeroMatchWithData);
        }

        internal static string GetMoneyText(decimal value, int dispDigit, string formatText)
        {
            return GetMoneyText(value, dispDigit, formatText, string.Empty, string.Empty);
        }


        /// <remarks>小数桁数が5の時は、データ桁数と表示桁数から桁数を求め、端数は切り捨てを行う。</remarks>
        internal static string GetMoneyText(decimal value, int decimalDigit, int dataDigit, int dispDigit, string formatText,
            bool printDecimal, bool zeroMatchWithData)
        {
            // A decimalDigit of 5 means the decimal places are derived: the data digits, capped at
            // two less than the display digits and never below 0. For example, data digits 3 with
            // display digits 4 give 2 places. The value is then rounded down to that many places,
            // and decimals are always printed.
            int p_dcnt = decimalDigit;
            if (decimalDigit == 5)
            {
                p_dcnt = Math.Max(Math.Min(dataDigit, dispDigit - 2), 0);
                value = Tool.RoundDown(value, p_dcnt);
                printDecimal = true;
            }
            string text = StringConverter.ToMoneyString(OutputUtilityEx.GetMoneyFormat(p_dcnt, formatText, printDecimal), value);
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            // With zero matching and more places than data digits, the surplus trailing characters
            // are dropped and replaced by spaces, keeping the width. For example, "12.50" with 2
            // places and data digits 1 gives "12.5 ". With data digits 0 the trailing "." also
            // becomes a space: "12   ".
            if (zeroMatchWithData && p_dcnt > dataDigit)
            {
                int pad = p_dcnt - dataDigit;
                text = StringTool.GetStartSubString(text, StringTool.GetStringWidth(text) - pad);
                if (text.EndsWith("."))
                {
                    text = text.Replace(".", " ");
                }
                text += string.Empty.PadRight(pad);
            }
            // The last step clips the text from the right to the display digits.
            text = GetSubstringMoney(text, dispDigit);
            return text;
        }

        internal static string GetMoneyText(decimal value, int dispDigit, string formatText, string prefix, string suffix)
        {
            // Formatted with no decimal places and without printing decimals.
            string z = StringConverter.ToMoneyString(OutputUtilityEx.GetMoneyFormat(0, formatText, false), value);
            if (string.IsNullOrEmpty(z))
            {
                return string.Empty;
            }

            // A backslash anywhere in the format adds a backslash to the prefix.
            if (formatText.Contains("\\"))//タグに含まれる¥の場合は、プリフィックスに¥を加える
            {
                prefix += "\\";
            }

            if (!string.IsNullOrEmpty(prefix) || !string.IsNullOrEmpty(suffix))
            {
                // The prefix and suffix widths come out of the display digits. With 10 digits and
                // a one-character prefix, the number is clipped to 9 before the prefix and suffix
                // are attached.
                var extraDigit = TORMETO.BaseFramework.StringTool.GetStringWidth(prefix + suffix);
                dispDigit -= extraDigit;//プリフィックス、サフィックスの印字幅分を引く
            }

            z = GetSubstringMoney(z, dispDigit);
            return prefix + z + suffix;
        }

        /// <sumary>
        /// 通常項目に対する説明項目に印字を行う。
        /// </sumary>
        public static void DrawAutoLayoutItemCore(DrawContext drawContext, AutoLayoutItem master, AutoLayoutItem servant)
        {
            // These changes are made to the servant object itself, so each call adds another
            // leading space and one more digit.
            if (servant.AutoLayout)
            {
                servant.Text = " " + servant.Text;		//説明に隙間を開ける
                servant.DisplayDigits = servant.DisplayDigits + 1;
                servant.Rect = GetAutoItemRect(master, drawContext, servant);	//説明の座標を設定する
            }

            DrawItemCore(drawContext, servant);
        }

        /// <sumary>
        /// 出力する項目を印字する。
        /// </sumary>
        public static void DrawItemCore(DrawContext drawContext, AutoLayoutItem item)
        {
            DrawItemCore(drawContext, item, item.DisplayText);
        }

        /// <sumary>
        /// 出力する項目を印字する。
        /// </sumary>
        public static void DrawItemCore(DrawContext drawContext, AutoLayoutItem item, string text)
        {
            // Items outside the print section, and empty text, draw nothing, not even a
            // background.
            if (item.IsPrintSection == false) return;
            if (KonStringTool.IsNullOrEmpty(text)) return;

            drawContext.SetCurrentItem(item.OutputClass, item.RowType, item.ColumnType, item.Name);
            DrawBack(drawContext, item.Rect, item.DrawFrame);

            // The context's format object is shared, so each item's display digits are set on it
            // just before drawing.
            TormetoStringFormat drawFormat = drawContext.DrawFormat;
            drawFormat.DisplayDigits = item.DisplayDigits;
            drawContext.Renderer.DrawString(text, drawContext.Font, drawContext.ForeColor, item.Rect, drawFormat);
        }

        /// <summary>
        /// The background colour is painted first, then the optional hatch overlay, then the frame,
        /// drawn with the hatch colour.
        /// </summary>
        private static void DrawBack(DrawContext drawContext, RectangleF drawRect, bool drawFrame)
        {
            //背景色の描画
            drawContext.Renderer.FillRectangle(drawContext.BackColor, drawRect);
            //ブラシの描画
            if (drawContext.UseHatchBrush)
            {
                drawContext.Renderer.FillRectangle(drawContext.HatchStyle, drawContext.HatchColor, Color.Transparent, drawRect);
            }

            if (drawFrame)
            {
                //罫線の描画
                using (Pen pen = new Pen(drawContext.HatchColor))
                {
                    drawContext.Renderer.DrawRectangle(pen, drawRect);
                }
            }
        }

        /// <sumary>
        /// 通常項目に対する説明項目に印字を行う。
        /// </sumary>
        public static bool DrawAutoLayoutItemSection(DrawContext drawContext, AutoLayoutItem servant,
                                string text, string masterKey, int section, AutoLayoutItemManager manager)
        {
            // Nothing is drawn unless the key exists in the manager and the text is non-empty.
            // When the master has a Format, the text fills its {0} placeholder. The result tells
            // whether anything was drawn.
            if (manager.ContainsKey(masterKey) && !string.IsNullOrEmpty(text))
            {
                var master = manager.Get(masterKey, section);
                if (master != null)
                {
                    //フォーマット処理
                    if (!string.IsNullOrEmpty(master.Format))
                    {
                        master.Text = string.Format(master.Format, text);
                    }
                    else
                    {
                        master.Text = text;
                    }

                    DrawAutoLayoutItemCore(drawContext, master, servant);
                    return true;
                }
            }

            return false;
        }

        /// <sumary>
        /// 通常項目に対する説明項目に印字を行う。
        /// </sumary>
        public static bool DrawAutoLayoutItemSection(DrawContext drawContext, AutoLayoutItem servant, string text, string servantText, string masterKey, int section, AutoLayoutItemManager manager)
        {
            // This overload also sets the servant's text and ignores the master's Format.
            if (manager.ContainsKey(masterKey) && !string.IsNullOrEmpty(text))
            {
                var master = manager.Get(masterKey, section);
                if (master != null)
                {
                    master.Text = text;
                    servant.Text = servantText;

                    DrawAutoLayoutItemCore(drawContext, master, servant);
                    return true;
                }
            }

            return false;
        }

        /// <sumary>
        /// 金額欄の2段組印字を行う。
        /// </sumary>
        /// <param name="drawContext"></param>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="text"></param>
        /// <param name="priority"></param>
        /// <returns>下欄のAutoLayoutItem</returns>
        public static AutoLayoutItem DrawTwoStepsItemCore(DrawContext drawContext, AutoLayoutItem top, AutoLayoutItem bottom, string text, TwoStep priority)
        {
            // Returns null when either item is missing; a lone top item is still drawn. With
            // Bottom priority, text that fits the bottom row goes there whole. Otherwise text
            // strictly shorter than the top row stays on top. Anything else is split: with top 10
            // and bottom 8 digits, a 15-character text puts characters 1 to 10 on top and the rest
            // below.
            if (top == null)
            {
                return null;
            }
            if (bottom == null)
            {
                if (top.IsPrintSection == true)
                {
                    DrawItemCore(drawContext, top);
                }
                return null;
            }

            int length = TORMETO.BaseFramework.StringTool.GetStringLength(text);

            string topText, bottomText;
            if (priority == TwoStep.Bottom && (length <= bottom.DisplayDigits))
            {
                topText = "";
                bottomText = text;
            }
            else if (length < top.DisplayDigits)
            {
                topText = text;
                bottomText = "";
            }
            else
            {
                topText = TORMETO.BaseFramework.StringTool.GetStartSubString(text, top.DisplayDigits);
                bottomText = TORMETO.BaseFramework.StringTool.GetSubString(text, top.DisplayDigits, bottom.DisplayDigits);
            }
            if (top.IsPrintSection == true)
            {
                DrawItemCore(drawContext, top, topText);
            }
            if (bottom.IsPrintSection == true)
            {
                DrawItemCore(drawContext, bottom, bottomText);
            }
            // The bottom item's Text is left holding the bottom part, and that item is returned.
            bottom.Text = bottomText;
            return bottom;
        }

        /// <sumary>
        /// 金額欄の2段組片側印字をチェック、印字する
        /// </sumary>
        /// <param name="drawContext"></param>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="priority"></param>
        /// <returns>下欄のAutoLayoutItem</returns>
        public static AutoLayoutItem DrawTwoStepsItemOnlyOneSide(DrawContext drawContext, AutoLayoutItem top, AutoLayoutItem bottom, TwoStep priority)
        {
            if (top == null)
            {
                return null;
            }
            if (bottom == null)
            {
                if (top.IsPrintSection == true)
                {
                    DrawItemCore(drawContext, top);
                }
                return null;
            }

            // Each side keeps its own text only if it fits, checking the preferred side first. If
            // neither fits, nothing is drawn, but the bottom item's Text is still cleared to "".
            string topText = "", bottomText = "";
            if (priority == TwoStep.Bottom)
            {
                if (TORMETO.BaseFramework.StringTool.GetStringLength(bottom.Text) <= bottom.DisplayDigits)
                {
                    topText = "";
                    bottomText = bottom.Text;
                }
                else if (TORMETO.BaseFramework.StringTool.GetStringLength(top.Text) <= top.DisplayDigits)
                {
                    topText = top.Text;
                    bottomText = "";
                }
            }
            else
            {
                if (TORMETO.BaseFramework.StringTool.GetStringLength(top.Text) <= top.DisplayDigits)
                {
                    topText = top.Text;
                    bottomText = "";
                }
                else if (TORMETO.BaseFramework.StringTool.GetStringLength(bottom.Text) <= bottom.DisplayDigits)
                {
                    topText = "";
                    bottomText = bottom.Text;
                }
            }

            if (topText != "" || bottomText != "")
            {
                if (top.IsPrintSection == true)
                {
                    DrawItemCore(drawContext, top, topText);
                }
                if (bottom.IsPrintSection == true)
                {
                    DrawItemCore(drawContext, bottom, bottomText);
                }
            }
            bottom.Text = bottomText;
            return bottom;
        }

        /// <sumary>
        /// 改行コードあり、レコード形式の摘要を印字
        /// </sumary>
        public static void DrawCommentCore(DrawContext drawContext, AutoLayoutItem item, int rowCount)
        {
            if (item.IsPrintSection == false) return;
            if (KonStringTool.IsNullOrEmpty(item.Text)) return;

            drawContext.SetCurrentItem(item.OutputClass, item.RowType, item.ColumnType, item.Name);

            // The rectangle height is split evenly into rowCount rows, and wrapped lines beyond
            // rowCount are dropped. A rowCount of 0 draws nothing, because the loop never runs.
            var height = item.Rect.Height / rowCount;

            var textList = GetCommentTextList(item.Text, item.DisplayDigits);

            var drawRect = new RectangleF(item.Rect.X, item.Rect.Y, item.Rect.Width, height);
            for (int i = 0; (i < textList.Count) && (i < rowCount); i++)
            {
                string drawText = textList[i];

                DrawBack(drawContext, drawRect, item.DrawFrame);
                drawContext.Renderer.DrawString(drawText, drawContext.Font, drawContext.ForeColor, drawRect, drawContext.DrawFormat);

                drawRect.Offset(0, height);
            }
        }

        /// <sumary>
        /// 文字列を表示桁数単位で折り返し、改行した文字列リストで返す。
        /// </sumary>
        private static List<string> GetCommentTextList(string target, int displayDigits)
        {
            // Splits on Environment.NewLine, then wraps each line by GetStringLength at the
            // display digits. Every source line, even an empty one, adds at least one entry. A
            // single character wider than the display digits ends all processing: the pending
            // piece is kept and all later text is lost.
            if (target == null) return null;
            List<string> result = new List<string>();
            foreach (string line in target.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
            {
                StringBuilder work = new StringBuilder();

                string lineText = line;
                for (int i = 0; i < lineText.Length; i++)
                {
                    char c = lineText[i];

                    int lineLength = StringTool.GetStringLength(work.ToString());
                    int charLength = StringTool.GetStringLength(c.ToString());

                    //文字数以上の値の場合は、ループを抜け処理を完了
                    if (charLength > displayDigits)
                    {
                        if (work.Length > 0)
                        {
                            result.Add(work.ToString());
                        }
                        return result;
                    }

                    // 行の長さで折り返す。
                    if (lineLength + charLength > displayDigits)
                    {
                        // リストに文字列を保持する。
                        result.Add(work.ToString());
                        // 内容をクリアする。
                        work = new StringBuilder();
                    }
                    work.Append(c);
                }
                // 残り分をリストに保持する。
                result.Add(work.ToString());
            }
            return result;
        }

        private static float ToSafeFloat(string valueStr)
        {
            // Keeps the first 7 digits, not counting the decimal point, but never cuts the integer
            // part or an exponent. For example, "123.456789"
            // becomes "123.4567". The digits after that are cut off, not rounded.
            const int DIGIT = 7; //最大7桁までの保証

            StringBuilder returnValue = new StringBuilder();
            int convertedFigure = 0;
            // Exponent-form strings are parsed as they are, with no digit cut.
            if (valueStr.IndexOfAny(new[] { 'E', 'e' }) >= 0)
            {
                return float.Parse(valueStr);
            }
            foreach (char c in valueStr)
            {
                // The stop needs a '.' already copied, so integer digits are never dropped. For
                // example, "12345678.9" keeps all 8 integer digits, copies the '.', and then
                // stops, giving 12345678.
                if (convertedFigure >= DIGIT && returnValue.ToString().Contains("."))//7桁変換したら抜ける
                {
                    break;
                }

                returnValue.Append(c);

                if (c != '.') //小数点以外は実施桁数追加
                {
                    convertedFigure++;
                }
            }

            return float.Parse(returnValue.ToString());
        }

        /// <summary>
        /// The value round-trips through its string form so the digit cut can apply.
        /// </summary>
        public static float ToSafeFloat(float value) => ToSafeFloat(value.ToString());

        public static float ToSafeFloat(decimal value) => ToSafeFloat(value.ToString());

        /// <summary>
        /// Builds the name from the chosen parts, with one space between the two names when both
        /// are shown; an unlisted style leaves the name empty. With an honorific and at least one
        /// name part present, the name is cut so the honorific sits at the right edge. For example,
        /// 20 digits with a caption length of 4 and an honorific length of 2 allow 13 name
        /// characters, giving 4+13+1+2 = 20. The caption is then prepended, and the whole is cut to
        /// the display digits.
        /// </summary>
        public static string GetMei1Mei2Text(string caption, string mei1, string mei2, string keisyo, MeiDisplayStyle displayStyle, int displayDigits)
        {
            string mei = "";

            switch (displayStyle)
            {
                case MeiDisplayStyle.Mei1Mei2:
                    {
                        mei += mei1 + " " + mei2;
                        break;
                    }
                case MeiDisplayStyle.Mei1:
                    {
                        mei += mei1;
                        break;
                    }
                case MeiDisplayStyle.Mei2:
                    {
                        mei += mei2;
                        break;
                    }
            }

            if (string.IsNullOrEmpty(keisyo) == false) // 敬称表示
            {
                if (!(string.IsNullOrEmpty(mei1) && string.IsNullOrEmpty(mei2)))
                {
                    int captionLen = TORMETO.BaseFramework.StringTool.GetStringLength(caption);
                    int keisyoLen = TORMETO.BaseFramework.StringTool.GetStringLength(keisyo);

                    //敬称の位置を右端で表示させるため計算
                    int length = displayDigits - captionLen - keisyoLen - 1;
                    if (length < 0)
                    {
                        length = 0;
                    }

                    mei = StringTool.GetSubString(mei, 0, length) + " " + keisyo;
                }
            }
            mei = caption + mei;

            return StringTool.GetSubString(mei, 0, displayDigits);
        }
    }
}
