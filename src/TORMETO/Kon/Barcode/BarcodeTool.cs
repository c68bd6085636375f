/*
 * Barcode label helpers that share no state except the NW-7 character table. CreateTestPrintData
 * builds one sample label whose TargetCode is a run of nines. Its length depends on the barcode
 * kind, the system's product code digit count and the check-digit and start/stop options; the
 * other fields get sample values. GetModulas16 computes the NW-7 check character from the table,
 * and GetStartStopType turns a stored number into a StartStopCode.
 */
namespace TORMETO.Kon.Barcode
{
    using System;
    using TORMETO.Kon.BusinessEntity;
    using TORMETO.Kon.Client.Format.C1B00;
    using TORMETO.Kon.Client.Format.Output;

    /// <summary>
    /// バーコードラベルの共通処理
    /// </summary>
    public static class BarcodeTool
    {
        /// <summary>NW-7 の文字（並び順がモジュラス16の値。A～D は 16～19）</summary>
        private const string Nw7Chars = "0123456789-$:/.+ABCD";

        /// <summary>
        /// テスト印刷用のデータを作成します（コードは 9 を並べたもの。商品コードの桁数とバーコードの設定に合わせます）
        /// </summary>
        /// <param name="sysInfo">システム情報（商品コードの桁数）</param>
        /// <param name="setting">バーコード項目の設定</param>
        /// <returns>テスト印刷用のデータ（1ラベル分）</returns>
        public static BEC2B00Output CreateTestPrintData(BESysInfo sysInfo, BarCodeSetting setting)
        {
            int syohinKeta = sysInfo.SyohinKeta;
            string targetCode;
            switch (setting.BarcodeType)
            {
                case KonBarCodeType.JAN:
                    // 商品コード8桁以下は JAN-8（先頭1桁を除いた7桁に、出力時にチェックデジットを付けます）、
                    // それ以外は JAN-13（12桁に、出力時にチェックデジットを付けます）
                    if (setting.TargetBarCodeType == BarCodeTargetCode.SyohinCode && syohinKeta <= 8)
                    {
                        targetCode = new string('9', 8);
                    }
                    else
                    {
                        targetCode = new string('9', 12);
                    }
                    break;
                case KonBarCodeType.ITF:
                    // チェックデジットを付けた後で偶数桁になる桁数
                    int itfKeta = Math.Max(syohinKeta, 2);
                    // Drops one digit when the digit count and the check-digit option would
                    // otherwise leave an odd total. Keta 6 with a check digit gives 5 + 1 = 6, and
                    // without one stays 6; keta 7 with a check digit stays 7, making 8, and
                    // without one becomes 6.
                    if ((itfKeta % 2 == 0) == setting.AddCheckDigit)
                    {
                        itfKeta--;
                    }
                    targetCode = new string('9', itfKeta);
                    break;
                case KonBarCodeType.NW7:
                    // StartStopCode.None adds nothing; any other value writes the enum member's
                    // name at both ends, around at least one nine.
                    string startStop = (setting.StartStopCode == StartStopCode.None) ? string.Empty : setting.StartStopCode.ToString();
                    targetCode = startStop + new string('9', Math.Max(syohinKeta, 1)) + startStop;
                    break;
                case KonBarCodeType.CODE39:
                    targetCode = new string('9', Math.Max(syohinKeta, 1));
                    if (setting.AddCheckDigit)
                    {
                        // The Modulus43 character is appended directly to the sample code.
                        targetCode = targetCode + new CheckDigit().Modulus43(targetCode);
                    }
                    break;
                default:
                    // Any other barcode kind throws, naming the setting parameter.
                    throw new ArgumentOutOfRangeException("setting");
            }

            BEC2B00Output output = new BEC2B00Output();
            output.TargetCode = targetCode;
            // This is exactly SyohinKeta nines with no minimum, so a digit count of zero gives an
            // empty string.
            output.SyohinCode = new string('9', syohinKeta);
            output.MasterKubun = MasterType.Common;

            // ほかの項目は、文字は 'X'、数値は '9' を並べた見本の値です（印字時に項目の桁数で切ります）
            string text = TestOutputTool.HalfX;
            output.SyohinCode2 = output.SyohinCode3 = text;
            output.SyohinMei = output.SyohinMei2 = output.KikakuKataban = output.Color = output.Size = output.Tani = text;
            output.SyohinKubun1 = output.SyohinKubun2 = output.SyohinKubun3 = output.SyohinKubun4 = output.SyohinKubun5 = text;
            // Ten integer digits and five decimal places.
            decimal number = 9999999999.99999m;
            output.Irisu = output.SyohinKomoku1 = output.SyohinKomoku2 = output.SyohinKomoku3 = number;
            output.Baika1Komi = output.Baika1Nuki = output.Baika2Komi = output.Baika2Nuki = output.Baika3Komi = output.Baika3Nuki = number;
            output.Baika4Komi = output.Baika4Nuki = output.Baika5Komi = output.Baika5Nuki = number;
            output.GenkaKomi = output.GenkaNuki = output.HyojunKakakuKomi = output.HyojunKakakuNuki = output.ShireTankaKomi = output.ShireTankaNuki = number;
            return output;
        }

        /// <summary>
        /// NW-7 のチェックデジット（モジュラス16）を取得します
        /// </summary>
        /// <param name="code">コード（スタート・ストップコードを含む場合はそれも計算に含めます）</param>
        /// <returns>チェックデジット（1文字）</returns>
        public static string GetModulas16(string code)
        {
            int sum = 0;
            foreach (char c in code.ToUpperInvariant())
            {
                // A character's index in Nw7Chars is its value, so digits are 0–9 and A–D are
                // 16–19; lowercase input passes because the code is upper-cased first.
                int value = Nw7Chars.IndexOf(c);
                if (value < 0)
                {
                    throw new ArgumentException("NW-7 で使えない文字が含まれています：" + code);
                }
                sum += value;
            }
            // Picks the value that brings the sum up to a multiple of 16, and the outer % 16 turns
            // 16 into 0. For "A12A": 16 + 1 + 2 + 16 = 35, 35 % 16 = 3 and 16 − 3 = 13, which
            // gives '/'.
            return Nw7Chars[(16 - sum % 16) % 16].ToString();
        }

        /// <summary>
        /// レイアウトに保存された値からスタート・ストップコードを取得します（範囲外の値はなし）
        /// </summary>
        public static StartStopCode GetStartStopType(int value)
        {
            // Any number not defined in StartStopCode becomes None rather than being cast to an
            // undefined member.
            if (Enum.IsDefined(typeof(StartStopCode), value))
            {
                return (StartStopCode)value;
            }
            return StartStopCode.None;
        }
    }
}
