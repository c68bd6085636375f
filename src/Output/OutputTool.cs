/*
 * Formats numeric item values on output documents, appends an optional suffix, and decides whether
 * a tax breakdown can be printed. DrawIrisu, DrawHakosu and DrawZeiritsu each pick a suffix from
 * the row's settings, then all pass through DrawIrisuHakosu. That method truncates the value to
 * the row's decimal places, builds the text with OutputUtilityEx.GetMoneyText, and either writes
 * the text back into the item or cancels the item. A cancelled item has Cancel set and its value
 * cleared.
 */
using System;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Tools;
using TORMETO.OutputTools;
using static TORMETO.Kon.Client.Format.DataController;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <sumary>
    /// 出力ツールクラス
    /// </sumary>
    public class OutputTool
    {
        /// <summary>
        /// 入数表示。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dataDigit"></param>
        /// <param name="ray"></param>
        /// <remarks>入数</remarks>	
        public static void DrawIrisu(DocumentContext context, Digit dataDigit, BERAY ray)
        {
            // The unit suffix is added only when ray_intg5 is 1; any other value prints the bare
            // number.
            string suffix = (ray.ray_intg5 == 1) ? "入" : string.Empty;
            DrawIrisuHakosu(context, dataDigit, suffix, ray);
        }

        /// <summary>
        /// ケース表示。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dataDigit"></param>
        /// <param name="ray"></param>
        public static void DrawHakosu(DocumentContext context, Digit dataDigit, BERAY ray)
        {
            string suffix = (ray.ray_intg5 == 1) ? "ｹｰｽ" : string.Empty;
            DrawIrisuHakosu(context, dataDigit, suffix, ray);
        }

        /// <summary>
        /// 消費税率表記を表示。
        /// </summary>
        /// <param name="context">正式版の場合：DocumentContext テスト印刷版：DesignerContext</param>
        /// <param name="ray">帳票情報 </param>
        /// <remarks>消費税率表示</remarks>	
        public static void DrawZeiritsu(DocumentContext context, BERAY ray, bool isKeigen = true, string keigenZeiritsuMark = "※")
        {
            // Zero data digits are passed, so with ratio 5 GetMoneyText derives no decimal places
            // from data digits.
            Digit dataDigit = Digit.Zero; // DATAなし
            short ray_intg5 = ray.ray_intg5;
            int ray_intg13 = ray.ray_intg13;

            //ｺｰﾄﾞ４：パーセント記号打ち出し条件
            //ｺｰﾄﾞｂ：軽減税率打ち出し条件
            string suffix = GetSuffixPercent(ray_intg5);
            // For example, ray_intg5 of 2 and ray_intg13 of 1 with isKeigen give "%※". With
            // isKeigen false the mark position is filled with one full-width space instead.
            suffix += GetSuffixKeigenMark(ray_intg13, isKeigen, keigenZeiritsuMark);

            DrawIrisuHakosu(context, dataDigit, suffix, ray);
        }

        /// <summary>
        /// 入数、ケース表示。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dataDigit"></param>
        /// <param name="suffix"></param>
        /// <param name="ray"></param>
        /// <remarks>入数とケース表示共通部
        /// 「．000」が並んだ時も、ゼロ表示してしまう不具合がありましたので、
        /// ゼロ表示非表示の判定は入力額で行うように修正
        /// DataDigitやRatioが影響を与えていたロジックから、ロジックを分けました
        /// </remarks>	
        public static void DrawIrisuHakosu(DocumentContext context, Digit dataDigit, string suffix, BERAY ray)
        {
            // A missing value cancels the item instead of printing anything.
            if (context.Item.Value == null)
            {
                CancelItem(context);
                return;
            }

            // The cast requires the item value to be a boxed decimal.
            decimal value = (decimal)context.Item.Value;
            int ratio = ray.ray_intg3;                              //小数桁数
            bool printDecimal = (ray.ray_intg4 == 0);
            bool zeroMatchWithData = false;
            int dispDigit = context.Item.DisplayDigits;
            string formatText = context.Item.Format;
            // A format with no '9' anywhere means zero suppression, so a zero value cancels the
            // item before any formatting.
            bool zeroSuppress = !formatText.Contains("9");

            //ゼロ表示抑止の判定向けTag情報は設定したタグそのままの情報で判定したいため
            context.Item.Format = string.Empty;
            //ゼロ表示抑止の物はゼロの場合は終了
            if (zeroSuppress && value == decimal.Zero)
            {
                CancelItem(context);
                return;
            }

            // Items whose names start with BoxesTotal take the zero-match setting from ray_intg13;
            // all others take it from ray_intg12.
            if (context.Item.Name.StartsWith("BoxesTotal"))//小計帳票の場合
            {
                zeroMatchWithData = ray.ray_intg13 == 1;
            }
            else
            {
                zeroMatchWithData = ray.ray_intg12 == 1;
            }

            // A ratio of 5 is left for GetMoneyText, which derives the decimal places itself.
            // Otherwise the value is truncated toward zero: with ratio 2, 12.349 becomes 1234.9,
            // then 1234, then 12.34. A scaled value outside the long range makes the conversion
            // throw OverflowException.
            if (ratio != 5)
            {
                var tt = (decimal)Math.Pow(10, ratio);
                value = (long)(value * tt) / tt;
            }

            if (suffix.Length > 0)
            {
                // The suffix length, as GetStringLength counts it, is taken from the display
                // digits so the number and its suffix together fit the item.
                dispDigit -= TORMETO.BaseFramework.StringTool.GetStringLength(suffix);
            }

            var text = OutputUtilityEx.GetMoneyText(value, ratio, (int)dataDigit, dispDigit, formatText, printDecimal, zeroMatchWithData);

            //ゼロ表示抑止だがtestPrintDesigner用にチェックをいれます
            if (zeroSuppress && string.IsNullOrEmpty(text))
            {
                // Under zero suppression, formatting can still produce empty text, for example
                // when every digit is suppressed. That case also cancels the item.
                CancelItem(context);
                return;
            }

            if (suffix.Length > 0)
            {
                text += suffix;
            }

            SetValue(context, text);
        }

        /// <summary>
        /// Empty text cancels the item rather than storing an empty value.
        /// </summary>
        private static void SetValue(DocumentContext context, string text)
        {
            if (KonStringTool.IsNullOrEmpty(text))
            {
                CancelItem(context);
                return;
            }
            context.Item.Value = text;
        }

        private static void CancelItem(DocumentContext context)
        {
            context.Item.Cancel = true;
            context.Item.Value = null;
        }

        /// <summary>
        /// 1 selects the full-width percent sign, 2 the half-width one, and any other value none.
        /// </summary>
        private static string GetSuffixPercent(int printCondition1)
        {
            if (printCondition1 == 1)
            {
                return "％";
            }
            else if (printCondition1 == 2)
            {
                return "%";
            }
            return string.Empty;
        }

        private static string GetSuffixKeigenMark(int printCondition3, bool isKeigen, string keigenZeiritsuMark)
        {
            if (printCondition3 == 1)
            {
                if (isKeigen)
                {
                    return keigenZeiritsuMark;
                }
                else
                {
                    return "　";
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// A null upper row never allows the breakdown. When the upper row's ray_intg5 is 1, the
        /// upper ray_intg2 must reach GEN_SALE1, and so must either the upper ray_intg12 or the
        /// lower row's ray_intg2. Otherwise only the upper ray_intg2 is checked. The lower row may
        /// be null.
        /// </summary>
        public static bool CanOutputZeiUchiwake(BERAY jodan, BERAY gedan)
        {
            if (jodan == null)
            {
                return false;
            }

            if (jodan.ray_intg5 == 1) //商品単位
            {
                if (jodan.ray_intg2 >= (int)LayoutFormType.GEN_SALE1 && //グリッド２
                    (jodan.ray_intg12 >= (int)LayoutFormType.GEN_SALE1 || (gedan != null && gedan.ray_intg2 >= (int)LayoutFormType.GEN_SALE1)))//グリッド２
                {
                    return true;
                }
            }
            else
            {
                if (jodan.ray_intg2 >= (int)LayoutFormType.GEN_SALE1) //グリッド２			
                {
                    return true;
                }
            }
            return false;
        }
    }
}
