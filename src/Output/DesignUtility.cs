using System;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.ClTools;
using TORMETO.OutputTools;
using PenType = TORMETO.OutputTools.PenType;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Collections.Generic;

namespace TORMETO.Kon.Client.Format.Output {
    /// <summary>
    /// レイアウト変換用のユーティリティークラス
    /// </summary>
    internal class DesignUtility {

        #region 定数
        /// <summary>
        /// 精算書作成時の微調整
        /// </summary>
        internal const float OneMilliTo300Inch = 0f;
        #endregion

        #region Font関連
        /// <summary>
        /// Font作成
        /// </summary>
        /// <param name="outputItem">印字項目</param>
        /// <returns>Font</returns>
        public static Font CreateFont(OutputItem outputItem) {
            // The font is measured on a 1/300-inch (Document) page, so it is sized in that unit: the same
            // size as the point font, which Mono would measure at 96 dpi whatever the page unit.
            return new Font(outputItem.FontName, outputItem.FontSize * 300f / 72f, outputItem.FontStyle, GraphicsUnit.World);
        }
        #endregion

        #region Pen,Color関連
        /// <summary>
        /// Pen作成
        /// </summary>
        /// <param name="oleColor">色</param>
        /// <param name="dashStyle">形式</param>
        /// <param name="point">ポイント</param>
        /// <returns>Pen</returns>
        internal static PenType CreatePenType(int oleColor, DashStyle dashStyle, int point) {
            // The int is read as an OLE color value. The color's Name, the dash style and the
            // unconverted point count are joined into the pen key, so equal settings give an equal
            // key string.
            Color color = ColorTranslator.FromOle(oleColor);
            float width = PointToWidth(point);
            return new PenType(string.Format("{0}.{1}.{2}", color.Name, dashStyle.ToString(), point), color) {
                DashStyle = dashStyle,
                Width = width
            };
        }

        /// <summary>
        /// Color作成
        /// </summary>
        /// <param name="oleColorFore">色（前景）</param>
        /// <param name="oleColorBack">色（背景）</param>
        /// <returns>Color</returns>
        internal static ColorType CreateColorType(int? oleColorFore, int? oleColorBack) {
            // A null color becomes Color.Empty instead of a translated value, and that Name still
            // goes into the key.
            var foreColor = oleColorFore == null ? Color.Empty : ColorTranslator.FromOle(oleColorFore.Value);
            var backColor = oleColorBack == null ? Color.Empty : ColorTranslator.FromOle(oleColorBack.Value);
            return new ColorType(string.Format("{0}.{1}", foreColor.Name, backColor.Name), foreColor, backColor);
        }

        /// <summary>
        /// Color作成（帳票設計ボックス用）
        /// </summary>
        /// <param name="oleColorFore">色（前景）</param>
        /// <param name="oleColorBack">色（背景）</param>
        /// <param name="hatchStyle">網掛けパターン</param>
        /// <returns>Color</returns>
        internal static ColorType CreateColorTypeForBox(int? oleColorFore, int? oleColorBack, int hatchStyle) {
            var foreColor = oleColorFore == null ? Color.Empty : ColorTranslator.FromOle(oleColorFore.Value);
            var backColor = oleColorBack == null ? Color.Empty : ColorTranslator.FromOle(oleColorBack.Value);

            // The key includes the raw hatch code, so boxes that differ only in hatch pattern get
            // separate ColorType entries.
            var result = new ColorType(string.Format("{0}.{1}.{2}", foreColor.Name, backColor.Name, hatchStyle.ToString()), foreColor, backColor);

            // Code 0 means no hatch, and codes 1 to 6 pick a pattern drawn in the foreground
            // color. Codes of 7 or more throw here, and negative codes reach GetHatchStyle's
            // default and throw there, so only 0 to 6 are accepted.
            if (hatchStyle == 0) {
                result.UseHatchBrush = false;
            } else {
                if (hatchStyle >= 7) {
                    throw new Exception();
                }
                result.UseHatchBrush = true;
                result.HatchStyle = GetHatchStyle(hatchStyle);
                result.HatchColor = foreColor;
            }

            return result;
        }

        /// <summary>
        /// 網掛けのスタイル 帳票設計から変換
        /// </summary>
        private static HatchStyle GetHatchStyle(int hatchStyle) {
            // Codes n and n + 7 give the same pattern for n from 1 to 6; for example, 3 and 10
            // both give ForwardDiagonal. The codes 0 and 7, and any code below 1 or above 13,
            // throw.
            switch (hatchStyle) {
                case 1: case 8:
                    return HatchStyle.Horizontal;
                case 2: case 9:
                    return HatchStyle.Vertical;
                case 3: case 10:
                    return HatchStyle.ForwardDiagonal;
                case 4: case 11:
                    return HatchStyle.BackwardDiagonal;
                case 5: case 12:
                    return HatchStyle.Cross;
                case 6: case 13:
                    return HatchStyle.DiagonalCross;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Color作成（帳票設計テキスト用）
        /// </summary>
        /// <param name="oleColorFore">色（前景）</param>
        /// <param name="oleColorBack">色（背景）</param>
        /// <param name="oleColorHatch">色（網掛け）</param>
        /// <param name="hatchStyle">網掛けパターン</param>
        /// <returns>Color</returns>
        internal static ColorType CreateColorTypeForText(int? oleColorFore, int? oleColorBack, int? oleColorHatch, int hatchStyle) {
            var foreColor = oleColorFore == null ? Color.Empty : ColorTranslator.FromOle(oleColorFore.Value);
            var backColor = oleColorBack == null ? Color.Empty : ColorTranslator.FromOle(oleColorBack.Value);
            // The hatch color is translated only when a hatch code is set. With code 0 it stays
            // Color.Empty even if a hatch color was passed.
            var hatchColor = (oleColorHatch == null || hatchStyle == 0) ? Color.Empty : ColorTranslator.FromOle(oleColorHatch.Value);

            var result = new ColorType(string.Format("{0}.{1}.{2}.{3}", foreColor.Name, backColor.Name, hatchColor.Name, hatchStyle), foreColor, backColor);
            // Codes 0 and 7 both turn the hatch brush off. Unlike the box version, 7 does not
            // throw here, and 8 to 13 are accepted with the same patterns as 1 to 6. Any other
            // code, such as 14 or -1, throws from GetHatchStyle below.
            result.UseHatchBrush = hatchStyle != 0 && hatchStyle != 7;
            // HatchColor is set even when the brush is off, so code 7 with a hatch color keeps
            // that color while drawing no hatch.
            result.HatchColor = hatchColor;
            if (result.UseHatchBrush) {
                result.HatchStyle = GetHatchStyle(hatchStyle);
            }

            return result;
        } 
        #endregion

        #region Unitt系変換
        /// <summary>
        /// テキストのサイズの変換
        /// </summary>
        /// <param name="value">サイズ</param>
        /// <param name="rowPitch">行ピッチ</param>
        /// <returns>フォントのサイズ</returns>
        public static float ToFontSize(short value, RowPitch rowPitch) {
            int fontSize = 0;
            // Code 0 is a default size that depends on the row pitch: 11 points at Normal pitch
            // and 8 otherwise. Codes 1 to 16 give fixed sizes from 8 to 72 points, and any other
            // code throws NotImplementedException.
            if (value == 0) {
                fontSize = rowPitch == RowPitch.Normal ? 11 : 8;
            } else if (value == 1) {
                fontSize = 8;
            } else if (value == 2) {
                fontSize = 9;
            } else if (value == 3) {
                fontSize = 10;
            } else if (value == 4) {
                fontSize = 11;
            } else if (value == 5) {
                fontSize = 12;
            } else if (value == 6) {
                fontSize = 14;
            } else if (value == 7) {
                fontSize = 16;
            } else if (value == 8) {
                fontSize = 18;
            } else if (value == 9) {
                fontSize = 20;
            } else if (value == 10) {
                fontSize = 22;
            } else if (value == 11) {
                fontSize = 24;
            } else if (value == 12) {
                fontSize = 26;
            } else if (value == 13) {
                fontSize = 28;
            } else if (value == 14) {
                fontSize = 36;
            } else if (value == 15) {
                fontSize = 48;
            } else if (value == 16) {
                fontSize = 72;
            } else {
                throw new NotImplementedException("このFontサイズへの変換は実装していません。");
            }

            return fontSize;
        }

        /// <summary>
        /// ポイントの変換
        /// </summary>
        /// <param name="point">ポイント</param>
        /// <returns>Widthの値</returns>
        private static float PointToWidth(int point) {
            // The point value is turned into hundredths of an inch (points × 100 / 72). For
            // example, 1 point gives about 1.39 and 36 points gives 50.
            return ((float)point) * 100 / 72;
        }

        /// <summary>
        /// 行高さの変換
        /// </summary>
        /// <param name="height">帳票設計上での高さ</param>
        /// <param name="designUnit">単位</param>
        /// <param name="rowPitch">行ピッチ</param>
        /// <returns>float</returns>
        public static float ToHeight(float height, DesignUnit designUnit, RowPitch? rowPitch) {
            // Inch heights are counted in rows: 6 rows per inch at Normal pitch, and 8 otherwise,
            // including when rowPitch is null. For example, height 2 at Normal pitch gives 2 × 300
            // × 0.996 / 6 = 99.6.
            if (designUnit == DesignUnit.Inch) {
                var pitch = rowPitch.HasValue && rowPitch.Value == RowPitch.Normal ? 6 : 8;
                return ToDocumentUnit(height, designUnit) / pitch;
            } else if (designUnit == DesignUnit.Milli) {
                // The result is one tenth of the millimetre conversion. For example, height 10
                // becomes 567 twips, then 118.125 at 300 dpi, then 117.6525 after the 0.996
                // factor, and finally 11.765.
                return ToDocumentUnit(height, designUnit) / 10;
            } else {
                throw new NotImplementedException();
            }
        }
        /// <summary>
        /// 実際に画面上に描画するようのPIXEL数取得
        /// </summary>
        public static float ToTrueHeight(float height, DesignUnit designUnit, RowPitch? rowPitch) {
            // Unlike ToHeight, this skips the 0.996 factor and the twip truncation and works in
            // decimal. Height 2 at Normal pitch gives exactly 100, and millimetre height 10 gives
            // 3000 / 25.4 / 10 ≈ 11.811.
            if (designUnit == DesignUnit.Inch) {
                var pitch = rowPitch.HasValue && rowPitch.Value == RowPitch.Normal ? 6 : 8;
                return OutputUtilityEx.ToSafeFloat((decimal)height * 300 / pitch);
            } else if (designUnit == DesignUnit.Milli) {
                return OutputUtilityEx.ToSafeFloat((decimal)height * 300 / 25.4M / 10);

            } else {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 上の値の変換
        /// </summary>
        /// <param name="height">帳票設計上での高さ</param>
        /// <param name="designUnit">単位</param>
        /// <param name="rowPitch">行ピッチ</param>
        /// <returns>float</returns>
        public static float ToTop(int height, DesignUnit designUnit, RowPitch? rowPitch) {
            // The design top is 1-based, so subtracting 1 puts row 1 at 0. OneMilliTo300Inch is 0,
            // so adding it leaves the ToTopCore result unchanged. For example, row 7 in inches at
            // Normal pitch gives 6 × 298.8 / 6 = 298.8.
            return ToTopCore(height - 1, designUnit, rowPitch) + OneMilliTo300Inch;
        }
        /// <summary>
        /// 上画モデルの値の変換
        /// </summary>
        /// <param name="height">値</param>
        /// <param name="designUnit">単位</param>
        /// <param name="rowPitch">行ピッチ</param>
        internal static float ToTopCore(int height, DesignUnit designUnit, RowPitch? rowPitch) {
            float result = 0.0f;
            // This is the same arithmetic as ToHeight but on an int, so top offsets line up with
            // row heights. For example, offset 1 at 8 rows per inch gives 298.8 / 8 = 37.35.
            if (designUnit == DesignUnit.Inch) {
                var wDbl = rowPitch.HasValue && rowPitch.Value == RowPitch.Normal ? 6 : 8;
                result = ToDocumentUnit(height, designUnit) / wDbl;
            } else if (designUnit == DesignUnit.Milli) {
                result = ToDocumentUnit(height, designUnit) / 10;
            } else {
                throw new NotImplementedException();
            }
            return result;
        }
        
        /// <summary>
        /// 左の値の変換
        /// </summary>
        /// <param name="left">値(キャラクター数）</param>
        /// <param name="designUnit">単位</param>
        /// <returns>float</returns>
        public static float ToLeft(float left, DesignUnit designUnit) {
            return ToLeftCore(left - 1, designUnit) + OneMilliTo300Inch;
        }
        /// <summary>
        /// 左のモデルの値の変換
        /// </summary>
        /// <param name="left">値</param>
        /// <param name="designUnit">単位</param>
        internal static float ToLeftCore(float left, DesignUnit designUnit) {
            return ToDocumentUnit(left / 10, designUnit);
        }
       
        /// <summary>
        /// 幅の値の変換(大きさ)
        /// </summary>
        /// <param name="width">値</param>
        /// <param name="designUnit">単位</param>
        /// <returns>変換後の値</returns>
        public static float ToWidth(float width, DesignUnit designUnit) {
            // Width is in tenths of the unit. For example, 10 in inches gives 2988 / 10 = 298.8,
            // one inch.
            return ToDocumentUnit(width, designUnit) / 10;
        }

        /// <summary>
        /// 幅の値の変換(間隔)
        /// </summary>
        /// <param name="width">値</param>
        /// <param name="designUnit">単位</param>
        /// <returns>変換後の値</returns>
        public static float ToInterval(float width, DesignUnit designUnit) {
            // Inch intervals are in hundredths of an inch, so 10 gives 29.88. Millimetre intervals
            // are divided by 10 like widths, and any other unit throws.
            switch (designUnit) {
                case DesignUnit.Inch:
                    return ToDocumentUnit(width, designUnit) / 100;
                case DesignUnit.Milli:
                    return ToDocumentUnit(width, designUnit) / 10;
                default:
                    throw new TormetoArgumentException("想定外のdesignUnitが指定されました");
            }
        }

        /// <summary>
        /// 集計表用の間隔値の変換
        /// </summary>
        /// <param name="font">フォント</param>
        /// <param name="designUnit">単位</param>
        /// <returns>集計表用の間隔値</returns>
        public static float ToIntervalGather(Font font, DesignUnit designUnit) {
            // The result is the padding that rounds the width of one X, first rounded to one
            // decimal, up to the next multiple of the step. For example, in inches an X 25.3 wide
            // with step 30 gives ceil(0.843) = 1, so 30 − 25.3 = 4.7. A width that is already a
            // multiple gives 0.
            float dotSideLength = (float)Math.Round(DesignUtility.GetHalfStrRectangle(font).Width, 1);
            float widthDbl;
            switch (designUnit) {
                case DesignUnit.Inch:
                    widthDbl = 30.0f;
                    break;
                case DesignUnit.Milli:
                    // The millimetre step is 2.5 mm in 1/300-inch units via UnitConverter. The
                    // inch step of 30 is a tenth of an inch, without the 0.996 factor.
                    widthDbl = (float)(UnitConverter.Instance.MilliToInch(2.5) * 300);
                    break;
                default:
                    throw new TormetoArgumentException("想定外のdesignUnitが指定されました");
            }
            return (int)Math.Ceiling(dotSideLength / widthDbl) * widthDbl - dotSideLength;
        }
        #endregion

        #region 帳票設計の単位をPIXELに変換
        /// <summary>
        /// 指定した単位の値をピクセル単位に変換します。
        /// </summary>
        /// <param name="value">変換する値</param>
        /// <param name="designUnit">変換前の値の単位. Pixel</param>
        /// <returns>変換後の値</returns>
        public static float ToDocumentUnit(float value, DesignUnit designUnit) {
            if (designUnit == DesignUnit.Inch) {
                /* 値 * 1インチあたりのピクセル数 */
                return value * 300 * 0.996f;
            } else if (designUnit == DesignUnit.Milli) {
                /* 
                 * 精算書作成用。x300 * 0.996f単位に変換する
                 */
                float valueOnGrid = (int)(value * 56.7f);
                // valueOnGrid counts 1/1440-inch steps (twips), truncated toward zero. For
                // example, 1 mm gives 56.7 → 56 twips, then 56 / 1440 × 300 ≈ 11.667, and 11.62
                // after the 0.996 factor.
                float valueOndpi300 = valueOnGrid / 1440 * 300;

                return (valueOndpi300) * 0.996f;
            }
            // Any unit other than Inch or Milli ends here and throws NotImplementedException.
            throw new NotImplementedException();
        }
        #endregion

        #region 高さと幅
        /// <summary>
        /// 高さの取得
        /// </summary>
        /// <param name="designUnit">単位</param>
        /// <param name="rowPitch">行ピッチ</param>
        /// <param name="font">フォント</param>
        /// <returns>単位付き高さ</returns>
        internal static float GetItemHeight(DesignUnit designUnit, RowPitch rowPitch, Font font) {
            // The item height is the smallest whole number of rows that holds the measured height
            // of one X.
            float wFontHeight = GetHalfStrRectangle(font).Height;

            if (designUnit == DesignUnit.Inch) {
                float result = 0.0f;
                var wDbl = rowPitch == RowPitch.Normal ? 6.0f : 8.0f;
                // This adds one row at a time: 50 at Normal pitch and 37.5 otherwise, without the
                // 0.996 factor that ToHeight uses. For example, a font 60 high at Normal pitch
                // gives 100. A measured height of 0 or less returns 0.
                while (result < wFontHeight) {
                    result += (1.0f / wDbl) * 300;
                }
                return result;
            } else if (designUnit == DesignUnit.Milli) {
                float oldResult = 10.0f;
                float result = 0.0f;
                while (result < wFontHeight) {
                    // Each step is ToHeight(10, Milli) ≈ 11.765. For example, an X 30 high needs
                    // three steps, about 35.3.
                    result += ToHeight(oldResult, DesignUnit.Milli, null);
                }
                return result;
            } else {
                throw new NotImplementedException();
            }
        }
        /// <summary>
        /// 幅の取得
        /// </summary>
        /// <param name="digit">桁数</param>
        /// <param name="designUnit">単位</param>
        /// <param name="font">フォント</param>
        /// <param name="isGather">集計表？</param>
        /// <param name="interval">間隔</param>
        /// <returns>単位付き幅</returns>
        internal static float GetItemWidth(int digit, DesignUnit designUnit, Font font, bool isGather, float interval) {

            if (isGather) {
                float rightValue = 0;
                if (designUnit == DesignUnit.Inch) {
                    rightValue = DesignUtility.ToDocumentUnit(1, designUnit) / 10;
                } else {
                    rightValue = DesignUtility.ToDocumentUnit(25, designUnit) / 10;
                }
                // For example, 5 digits in inches give 29.88 × 5 + 0.1 = 149.5. The extra 0.1 is
                // added once, not once per digit.
                return rightValue * digit + 0.1f;
            }
            // Otherwise each digit takes the measured X width scaled by 0.996 plus the interval. A
            // digit count of 0 returns 0.1.
            return ((GetHalfStrRectangle(font).Width * 0.996f) + interval) * digit + 0.1f;
        } 
        #endregion

        #region フォントの大きさ計算とか
        /// <summary>
        /// 指定文字列における四角を取得する。
        /// </summary>
        /// <param name="font">フォント</param>
        /// <returns>矩形</returns>
        private static RectangleF GetHalfStrRectangle(Font font) {
            // A throwaway Control supplies the Graphics for measuring. All three disposable
            // objects are released before returning, so every call creates them again.
            using (Control ctrl = new Control()) {
                using (Graphics g = ctrl.CreateGraphics()) {
                    using (var sf = new StringFormat(StringFormat.GenericTypographic)) {
                        g.PageUnit = GraphicsUnit.Document;
                        sf.FormatFlags |= StringFormatFlags.NoWrap;
                        // Only the range of the single character X is measured, laid out with
                        // GenericTypographic and no-wrap formatting.
                        sf.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, 1), });

                        string target = "X";
                        // The layout box is the point size times 21 wide and twice that high. For
                        // example, a 10-point font gives 210 by 420.
                        int width = (int)(font.SizeInPoints * (target.Length + 20));
                        RectangleF layoutRect = new RectangleF(0, 0, width, width * 2);

                        using (Region region = g.MeasureCharacterRanges(target, font, layoutRect, sf)[0])
                            return region.GetBounds(g);
                    }
                }
            }
        
        }
        #endregion

        #region フォーマット出力で帳票設計を使うときに必要な振分ロジックレベルのユーティルリテイメソッド
        /// <summary>
        /// 線のスタイルの取得
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>DashStyle</returns>
        internal static DashStyle GetDashStyle(short value) {
            // Codes 0 to 4 select a line pattern, and any other code falls back to Solid instead
            // of throwing.
            switch (value) {
                case 0:
                    return DashStyle.Solid;
                case 1:
                    return DashStyle.Dash;
                case 2:
                    return DashStyle.Dot;
                case 3:
                    return DashStyle.DashDot;
                case 4:
                    return DashStyle.DashDotDot;
                default:
                    return DashStyle.Solid;
            }
        }
        /// <summary>
        /// 日付区切り取得
        /// </summary>
        /// <param name="separateStyle">日付区切り</param>
        /// <returns>日付Style</returns>
        internal static DateStyle GetSeparateStyle(short separateStyle) {
            // Codes 1 to 4 pick a separator. Code 0 and any unknown code give DateStyle.None.
            switch (separateStyle) {
                case 1:
                    return DateStyle.Japan;
                case 2:
                    return DateStyle.Period;
                case 3:
                    return DateStyle.Slash;
                case 4:
                    return DateStyle.Hyphen;
                case 0: default:
                    return DateStyle.None;
            }
        }
        /// <summary>
        /// PCAスタンダードテンプレートの用紙説明
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>PaperStyle</returns>
        internal static PaperStyle GetPaperStyle(short value) {
            // Only 0, 1 and 2 are mapped, and any other value throws NotImplementedException.
            switch (value) {
                case 0:
                    return PaperStyle.ProductName;
                case 1:
                    return PaperStyle.Slip;
                case 2:
                    return PaperStyle.Total;
            }
            throw new NotImplementedException();
        }
        /// <summary>
        /// ソート条件の右端値を取得する。
        /// </summary>
        /// <param name="rev">改訂№</param>
        /// <param name="condition">ソート条件</param>
        /// <param name="entities">印字設定</param>
        /// <param name="type">フォーマットの種類</param>
        /// <returns>印字設定(見つからなかった値はnull)</returns>
        internal static BERAY FindTargetEntity(int rev, int[] condition, List<BERAY> entities, FormatType type) {
            // Conditions are tried in array order and the first qualifying record is returned, so
            // the order of the conditions sets the priority. An empty array returns null.
            for (int i = 0; i < condition.Length; i++) {
                // A record matches when ray_eda equals rev plus the condition offset and ray_flid
                // is 2. Find returns only the first such record in list order, so later duplicates
                // are never examined.
                var entity = entities.Find(be => be.ray_eda == (rev + condition[i]) && be.ray_flid == 2);
                if (entity != null) {
                    // For Ledger and Total formats any matching record is accepted. For other
                    // types it counts only if ray_intg15 to ray_intg18 sum to nonzero; otherwise
                    // the search moves on to the next condition.
                    if (type == FormatType.Ledger || type == FormatType.Total) {
                        return entity;
                    } else {
                        if (entity.ray_intg15 + entity.ray_intg16 + entity.ray_intg17 + entity.ray_intg18 != 0) {
                            return entity;
                        }
                    }
                }
            }
            // This is reached only when no condition produced a qualifying record.
            return null;
        } 
        #endregion
    }
}
