/*
 * Holds the settings of a text item on a print format and converts them to and from a BERAY
 * record. SetEntityData decodes the record's numeric codes, OLE colours and strings into
 * properties and then rebuilds the draw text. GetEntityData encodes the same properties back with
 * the inverse tables, so each code table must be kept matching in both methods. StartPoint
 * converts the stored StartPointX and StartPointY to pixels: in millimetre design units it defers
 * to the base, otherwise X counts tenths of an inch and Y counts print rows at 6 or 8 per inch.
 * FillZero, FormatComma and PrintYen are read from FormatString, and DataTypeValue keeps DataType
 * in step through SetDataType, while neighbour lookup, fixed texts and hit testing go through the
 * shared Controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Tools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// Subclasses supply the HasBottomItem, UseTitleRecord and IsDetailItem overrides; here all
    /// three return false, which turns off the PrintCondition2 digit override in DrawDigit and the
    /// row snapping in the millimetre StartPoint setter.
    /// </summary>
    public abstract class FormatItemTextBase : FormatItemBase
    {
        /// <summary>
        /// The three colours start as black and are replaced from ray_lng0 to ray_lng2 when a
        /// record is loaded.
        /// </summary>
        private Color m_PenColor = Color.Black;
        private Color m_HatchColor = Color.Black;
        private Color m_FillColor = Color.Black;
        /// <summary>
        /// Starts empty rather than null, so the FillZero loop and FormatComma's Contains work
        /// before any record is loaded.
        /// </summary>
        private string m_FormatString = string.Empty;
        /// <summary>
        /// Default font name, used until SetEntityData replaces it with the trimmed ray_font.
        /// </summary>
        private string m_FontName = "ＭＳ 明朝";

        public override int Flid
        {
            // Matches the ray_flid value that GetEntityData writes, so the same code marks text
            // items in both directions.
            get { return 2; }
        }

        /// <summary>
        /// Protected so subclasses can read the cached draw string, which SetEntityData rebuilds
        /// after loading.
        /// </summary>
        protected string m_Text = string.Empty;

        public FormatItemTextBase(Controller controller, int revNo) : base(controller)
        {
            // RevNo is set first so it is already in place when InitParameter receives this item.
            RevNo = revNo;
            ItemTools.Initialize.InitParameter(this);
        }

        /// <summary>
        /// The body is empty, so anything taken from beRay for this constructor happens in the base
        /// constructor.
        /// </summary>
        public FormatItemTextBase(Controller controller, BERAY beRay) : base(controller, beRay)
        {
        }

        /// <summary>
        /// Decodes a stored record into properties. Each switch turns a small integer code into an
        /// enum value and throws on any code outside its table, so a bad record stops loading
        /// partway and leaves the properties set so far in place.
        /// </summary>
        protected override void SetEntityData(BERAY beRay)
        {
            RevNo = beRay.ray_eda;
            // Goes through SetDataType, which also stores the raw code in m_DataTypeValue, rather
            // than through the DataTypeValue setter.
            SetDataType(beRay.ray_intg1);
            LayoutNo = beRay.ray_rayno;

            // Stored raw; the Digit getter applies clamping only when the value is read.
            Digit = beRay.ray_intg2;

            // Codes 0 to 4 give that many decimal places and 5 selects FixData; the switch in
            // GetEntityData is the exact inverse.
            switch (beRay.ray_intg3)
            {
                case 0:
                    DecimalPlace = DecimalPoint.None;
                    break;
                case 1:
                    DecimalPlace = DecimalPoint.One;
                    break;
                case 2:
                    DecimalPlace = DecimalPoint.Two;
                    break;
                case 3:
                    DecimalPlace = DecimalPoint.Three;
                    break;
                case 4:
                    DecimalPlace = DecimalPoint.Four;
                    break;
                case 5:
                    DecimalPlace = DecimalPoint.FixData;
                    break;
                default:
                    throw new Exception("小数桁数のデータが不正です");
            }

            // Inverted flag: a stored 0 means the decimal part is printed, so 0 gives true and any
            // other value gives false. GetEntityData writes 0 for true and 1 for false.
            PrintDecimal = (beRay.ray_intg4 == 0);

            // PrintCondition1 and PrintCondition2 feed DrawDigit, where a 1 here makes items with
            // a bottom item take their digit count from PrintCondition2.
            PrintCondition1 = beRay.ray_intg5;
            StartPointX = beRay.ray_intg6;
            StartPointY = beRay.ray_intg7;
            FontSize = beRay.ray_intg8;
            CharInterval = beRay.ray_intg9;

            // Only six style combinations have codes; the FontStyle setter refuses every other
            // combination, so loading and saving accept the same set.
            switch (beRay.ray_intg10)
            {
                case 0:
                    FontStyle = FontStyle.Regular;
                    break;
                case 1:
                    FontStyle = FontStyle.Underline;
                    break;
                case 2:
                    FontStyle = FontStyle.Strikeout;
                    break;
                case 3:
                    FontStyle = FontStyle.Bold;
                    break;
                case 4:
                    FontStyle = FontStyle.Bold | FontStyle.Underline;
                    break;
                case 5:
                    FontStyle = FontStyle.Bold | FontStyle.Strikeout;
                    break;
                default:
                    throw new Exception("文字修飾のデータが不正です");
            }

            // Inverted like ray_intg4: a stored 0 means zeros are printed.
            PrintZero = (beRay.ray_intg11 == 0);

            PrintCondition2 = beRay.ray_intg12;
            PrintCondition3 = beRay.ray_intg13;

            // Date separator codes 0 to 4; anything else throws.
            switch (beRay.ray_intg14)
            {
                case 0:
                    DateStyle = DateStyle.None;
                    break;
                case 1:
                    DateStyle = DateStyle.Japan;
                    break;
                case 2:
                    DateStyle = DateStyle.Period;
                    break;
                case 3:
                    DateStyle = DateStyle.Slash;
                    break;
                case 4:
                    DateStyle = DateStyle.Hyphen;
                    break;
                default:
                    throw new Exception("日付の区切りのデータが不正です");
            }

            // Codes 1 to 6 are plain hatch patterns and 7 to 13 are the framed ones, with 8 to 13
            // following the same order as 1 to 6.
            switch (beRay.ray_intg26)
            {
                case 0:
                    HatchItemStyle = HatchStyleRayoutItem.None;
                    break;
                case 1:
                    HatchItemStyle = HatchStyleRayoutItem.Horizontal;
                    break;
                case 2:
                    HatchItemStyle = HatchStyleRayoutItem.Vertical;
                    break;
                case 3:
                    HatchItemStyle = HatchStyleRayoutItem.ForwardDiagonal;
                    break;
                case 4:
                    HatchItemStyle = HatchStyleRayoutItem.BackwardDiagonal;
                    break;
                case 5:
                    HatchItemStyle = HatchStyleRayoutItem.Cross;
                    break;
                case 6:
                    HatchItemStyle = HatchStyleRayoutItem.DiagonalCross;
                    break;
                case 7:
                    HatchItemStyle = HatchStyleRayoutItem.Framed;
                    break;
                case 8:
                    HatchItemStyle = HatchStyleRayoutItem.FramedHorizontal;
                    break;
                case 9:
                    HatchItemStyle = HatchStyleRayoutItem.FramedVertical;
                    break;
                case 10:
                    HatchItemStyle = HatchStyleRayoutItem.FramedForwardDiagonal;
                    break;
                case 11:
                    HatchItemStyle = HatchStyleRayoutItem.FramedBackwardDiagonal;
                    break;
                case 12:
                    HatchItemStyle = HatchStyleRayoutItem.FramedCross;
                    break;
                case 13:
                    HatchItemStyle = HatchStyleRayoutItem.FramedDiagonalCross;
                    break;
                default:
                    throw new Exception("網掛けのデータが不正です");
            }

            // Unlike the print flags, these two use 1 for true, so any value other than 1 reads as
            // false.
            Fill = (beRay.ray_intg27 == 1);

            // Cast straight from the stored short with no range check, so an unknown code becomes
            // an undeclared enum value instead of throwing.
            Koyomi = (KoyomiStyle)beRay.ray_intg31;

            DispNengo = (beRay.ray_intg32 == 1);

            PrintCondition4 = beRay.ray_intg33;
            PrintCondition5 = beRay.ray_intg34;

            // The four section bits unpack into a list of four booleans, indexed 0 to 3 in the
            // same order that GetEntityData packs them.
            var sectionFlag = (SectionFlag)beRay.ray_intg35;
            PrintPageSub = new List<bool>(4)
            {
                sectionFlag.HasFlag(SectionFlag.Section1),
                sectionFlag.HasFlag(SectionFlag.Section2),
                sectionFlag.HasFlag(SectionFlag.Section3),
                sectionFlag.HasFlag(SectionFlag.Section4),
            };

            // Colours are stored as OLE colour integers; FromOle here and ToOle in GetEntityData
            // convert in each direction.
            PenColor = ColorTranslator.FromOle(beRay.ray_lng0);
            HatchColor = ColorTranslator.FromOle(beRay.ray_lng1);
            FillColor = ColorTranslator.FromOle(beRay.ray_lng2);
            // Keeps what StringTool.GetSubString returns for offset 0 and length 20, then trims
            // it, so surrounding spaces in the stored string are dropped.
            FormatString = StringTool.GetSubString(beRay.ray_str0, 0, 20).Trim();
            FontName = beRay.ray_font.Trim();

            // Runs last, so ItemTools.GetDrawText receives this item only after every property
            // above has been loaded.
            m_Text = ItemTools.GetDrawText(this);
        }

        /// <summary>
        /// Encodes the properties into a new BERAY with the codes SetEntityData reads back. The
        /// (short) casts run in C#'s default unchecked context, so values outside the short range
        /// wrap instead of failing.
        /// </summary>
        public override BERAY GetEntityData()
        {
            var beRay = new BERAY();
            beRay.ray_flid = 2;
            beRay.ray_eda = (short) this.RevNo;
            // Writes the raw data-type code, not the DataType flags, so a code with no case in
            // SetDataType is still saved and reloaded as it was.
            beRay.ray_intg1 = (short)DataTypeValue;
            // Reads Digit through its getter, so when ItemTools.CanEditDigit allows editing, the
            // clamped value is the one saved.
            beRay.ray_intg2 = (short)Digit;

            // Inverse of the decimal-place table in SetEntityData.
            switch (this.DecimalPlace)
            {
                case DecimalPoint.None:
                    beRay.ray_intg3 = 0;
                    break;
                case DecimalPoint.One:
                    beRay.ray_intg3 = 1;
                    break;
                case DecimalPoint.Two:
                    beRay.ray_intg3 = 2;
                    break;
                case DecimalPoint.Three:
                    beRay.ray_intg3 = 3;
                    break;
                case DecimalPoint.Four:
                    beRay.ray_intg3 = 4;
                    break;
                case DecimalPoint.FixData:
                    beRay.ray_intg3 = 5;
                    break;
                default:
                    throw new Exception("小数桁数のデータが不正です");
            }

            // Same inverted encoding that SetEntityData reads: true becomes 0.
            beRay.ray_intg4 = this.PrintDecimal ? (short) 0 : (short) 1;

            beRay.ray_intg5 = (short) PrintCondition1;
            beRay.ray_intg6 = (short)StartPointX;
            beRay.ray_intg7 = (short)StartPointY;
            beRay.ray_intg8 = (short)FontSize;
            beRay.ray_intg9 = (short)CharInterval;

            // The combined flags must match exactly, so Bold | Underline gives 4 while Bold alone
            // gives 3.
            switch (this.FontStyle)
            {
                case FontStyle.Regular:
                    beRay.ray_intg10 = 0;
                    break;
                case FontStyle.Underline:
                    beRay.ray_intg10 = 1;
                    break;
                case FontStyle.Strikeout:
                    beRay.ray_intg10 = 2;
                    break;
                case FontStyle.Bold:
                    beRay.ray_intg10 = 3;
                    break;
                case FontStyle.Bold | FontStyle.Underline:
                    beRay.ray_intg10 = 4;
                    break;
                case FontStyle.Bold | FontStyle.Strikeout:
                    beRay.ray_intg10 = 5;
                    break;
                default:
                    throw new Exception("文字修飾のデータが不正です");
            }

            // Inverted like ray_intg4: true becomes 0.
            beRay.ray_intg11 = PrintZero ? (short) 0 : (short) 1;

            beRay.ray_intg12 = (short)PrintCondition2;
            beRay.ray_intg13 = (short)PrintCondition3;

            // Inverse of the date separator table in SetEntityData.
            switch (this.DateStyle)
            {
                case DateStyle.None:
                    beRay.ray_intg14 = 0;
                    break;
                case DateStyle.Japan:
                    beRay.ray_intg14 = 1;
                    break;
                case DateStyle.Period:
                    beRay.ray_intg14 = 2;
                    break;
                case DateStyle.Slash:
                    beRay.ray_intg14 = 3;
                    break;
                case DateStyle.Hyphen:
                    beRay.ray_intg14 = 4;
                    break;
                default:
                    throw new Exception("日付区切りのデータが不正です");
            }

            // Inverse of the hatch table in SetEntityData; a new style must get the same code in
            // both switches.
            switch (HatchItemStyle)
            {
                case HatchStyleRayoutItem.None:
                    beRay.ray_intg26 = 0;
                    break;
                case HatchStyleRayoutItem.Horizontal:
                    beRay.ray_intg26 = 1;
                    break;
                case HatchStyleRayoutItem.Vertical:
                    beRay.ray_intg26 = 2;
                    break;
                case HatchStyleRayoutItem.ForwardDiagonal:
                    beRay.ray_intg26 = 3;
                    break;
                case HatchStyleRayoutItem.BackwardDiagonal:
                    beRay.ray_intg26 = 4;
                    break;
                case HatchStyleRayoutItem.Cross:
                    beRay.ray_intg26 = 5;
                    break;
                case HatchStyleRayoutItem.DiagonalCross:
                    beRay.ray_intg26 = 6;
                    break;
                case HatchStyleRayoutItem.Framed:
                    beRay.ray_intg26 = 7;
                    break;
                case HatchStyleRayoutItem.FramedHorizontal:
                    beRay.ray_intg26 = 8;
                    break;
                case HatchStyleRayoutItem.FramedVertical:
                    beRay.ray_intg26 = 9;
                    break;
                case HatchStyleRayoutItem.FramedForwardDiagonal:
                    beRay.ray_intg26 = 10;
                    break;
                case HatchStyleRayoutItem.FramedBackwardDiagonal:
                    beRay.ray_intg26 = 11;
                    break;
                case HatchStyleRayoutItem.FramedCross:
                    beRay.ray_intg26 = 12;
                    break;
                case HatchStyleRayoutItem.FramedDiagonalCross:
                    beRay.ray_intg26 = 13;
                    break;
                default:
                    throw new Exception("網掛けのデータが不正です");
            }

            beRay.ray_intg27 = Fill ? (short) 1 : (short) 0;

            beRay.ray_intg31 = (short)Koyomi;
            beRay.ray_intg32 = DispNengo ? (short) 1 : (short) 0;

            beRay.ray_intg33 = (short)PrintCondition4;
            beRay.ray_intg34 = (short)PrintCondition5;

            // With PrintPageSub null or empty, the stored section value is zero and no section
            // flags are set. Otherwise items 0 to 3 each contribute one bit.
            var sectionFlag = SectionFlag.None;
            if (PrintPageSub != null && PrintPageSub.Count > 0)
            {
                sectionFlag |= PrintPageSub[0] ? SectionFlag.Section1 : SectionFlag.None;
                sectionFlag |= PrintPageSub[1] ? SectionFlag.Section2 : SectionFlag.None;
                sectionFlag |= PrintPageSub[2] ? SectionFlag.Section3 : SectionFlag.None;
                sectionFlag |= PrintPageSub[3] ? SectionFlag.Section4 : SectionFlag.None;
            }
            beRay.ray_intg35 = (short)sectionFlag;

            beRay.ray_lng0 = ColorTranslator.ToOle(PenColor);
            beRay.ray_lng1 = ColorTranslator.ToOle(HatchColor);
            beRay.ray_lng2 = ColorTranslator.ToOle(FillColor);

            // Read back into LayoutNo by SetEntityData.
            beRay.ray_rayno = (short) LayoutNo;

            // Written as is; the 20-character substring and trimming are applied only when
            // SetEntityData reads it back.
            beRay.ray_str0 = FormatString;
            beRay.ray_font = FontName;

            return beRay;
        }

        /// <summary>
        /// アイテムの開始位置を取得または設定します。
        /// </summary>
        [Browsable(false)]
        public override Point StartPoint
        {
            // In millimetre design units the base class supplies the position. Otherwise
            // StartPointX counts tenths of an inch and StartPointY counts print rows, both
            // starting at 1. At 96 pixels per inch and 6 rows per inch, StartPointX 11 gives X =
            // 96 * 10 / 10 = 96, and StartPointY 7 gives Y = 96 * 6 / 6 = 96.
            get 
            {
                if (Controller.DesignUnit == Unit.Milli)
                    return base.StartPoint; 

                return new Point(
                    (int)(UnitConverter.Instance.PixelsPerInchX * (StartPointX - 1) / 10d),
                    (int)(UnitConverter.Instance.PixelsPerInchY * (StartPointY - 1) / RowPitchValue)
                    );
            }

            // Inverse of the getter. In millimetre units the base stores the point first, and
            // then, for detail items, StartPointY is snapped down to the start of its detail row.
            set
            {
                if (Controller.DesignUnit == Unit.Milli)
                {
                    base.StartPoint = value;

                    // ミリ設定の場合、明細は 1 行幅になるように座標を調整する
                    if (Controller.DesignUnit == Unit.Milli && IsDetailItem)
                    {
                        var y = StartPointY;
                        var dy = Controller.ModifiedPaperSettings.DetailStartY;
                        // For the two listed paper types, each detail counts as one row; for other
                        // types, each detail spans DetailRowCount rows.
                        int rowCount;
                        if (Controller.ModifiedPaperSettings.Type == FormatType.PaperlessInvoice2 ||
                            Controller.ModifiedPaperSettings.Type == FormatType.HR300)
                        {
                            rowCount = Controller.ModifiedPaperSettings.DetailCount;
                        }
                        else
                        {
                            rowCount = Controller.ModifiedPaperSettings.DetailRowCount * Controller.ModifiedPaperSettings.DetailCount;
                        }
                        // Float division, so a row height need not be a whole number of units; for
                        // example, a DetailHeight of 100 over 10 rows gives 10.
                        var constRowHeight = (float)Controller.ModifiedPaperSettings.DetailHeight / rowCount;
                        // With row height 10, DetailStartY 50 and y 73, (73 - 50) / 10 = 2.3
                        // truncates to 2, so StartPointY becomes 2 * 10 + 50 = 70. A y just above
                        // the detail start, such as 45, gives -0.5, which truncates toward zero,
                        // so it snaps to 50.
                        StartPointY = (int)(Math.Truncate((y - dy) / constRowHeight) * constRowHeight) + dy;
                    }
                }
                else
                {
                    // Truncation snaps the pixel position to the column at or before it, and the +
                    // 1 restores the 1-based origin: X 100 at 96 pixels per inch gives (int)10.4 +
                    // 1 = 11.
                    StartPointX = (int)(value.X * 10d / UnitConverter.Instance.PixelsPerInchX) + 1;
                    // Same snapping by rows: Y 100 at 96 pixels per inch and 8 rows per inch gives
                    // (int)8.33 + 1 = 9.
                    StartPointY = (int)(value.Y * RowPitchValue / UnitConverter.Instance.PixelsPerInchY) + 1;
                }
            }
        }

        /// <summary>
        /// 印字行ピッチによる乗数を取得します。
        /// </summary>
        public double RowPitchValue
        {
            // Rows per inch used to convert StartPointY: 8 for the PerEight pitch and 6 for any
            // other setting.
            get { return Controller.RowPitch == RowHeightPitch.PerEight ? 8d : 6d; }
        }

        private int m_DataTypeValue;
        /// <summary>
        /// データ区分のコードを取得または設定します。
        /// </summary>
        public int DataTypeValue
        {
            get { return m_DataTypeValue; }
            // Setting the code also refreshes DataType through SetDataType, which stores the same
            // value again.
            set
            {
                m_DataTypeValue = value;
                SetDataType(m_DataTypeValue);
            }
        }

        private DataTypeFlag m_DataType;
        /// <summary>
        /// データ区分のフラグを取得します。
        /// </summary>
        public DataTypeFlag DataType
        {
            get { return m_DataType; }
        }

        /// <summary>
        /// Maps a data-type code to its flag set, with codes 2 and 10 sharing one set. A code with
        /// no case, such as 12 or a negative number, leaves the previous DataType in place but is
        /// still recorded as the current code.
        /// </summary>
        protected void SetDataType(int i)
        {
            switch (i)
            {
                case 0:
                    m_DataType = DataTypeFlag.FillZero;
                    break;
                case 1:
                    m_DataType = DataTypeFlag.FormatComma;
                    break;
                case 2:
                case 10:
                    m_DataType = DataTypeFlag.PrintDecimal | DataTypeFlag.PrintZero;
                    break;
                case 3:
                    m_DataType = DataTypeFlag.FormatComma | DataTypeFlag.FourDecimal | DataTypeFlag.PrintDecimal;
                    break;
                case 4:
                    m_DataType = DataTypeFlag.PrintZero;
                    break;
                case 5:
                    m_DataType = DataTypeFlag.PrintZero | DataTypeFlag.PrintYen;
                    break;
                case 6:
                    m_DataType = DataTypeFlag.Text;
                    break;
                case 7:
                    m_DataType = DataTypeFlag.FillZero | DataTypeFlag.Date;
                    break;
                case 8:
                    m_DataType = DataTypeFlag.FixText;
                    break;
                case 9:
                    m_DataType = DataTypeFlag.Rate;
                    break;
                case 11:
                    m_DataType = DataTypeFlag.FillZero | DataTypeFlag.Text;
                    break;
            }
            m_DataTypeValue = i;
        }

        private int m_Digit;
        /// <summary>
        /// 文字数を取得または設定します。
        /// </summary>
        public int Digit
        {
            // When ItemTools.CanEditDigit allows it, the stored count is clamped to the range 1
            // through ItemTools.GetMaxDigit: with a maximum of 10, a stored 0 reads as 1 and 15
            // reads as 10. Otherwise the raw value is returned; the setter itself never clamps.
            get 
            {
                if (ItemTools.CanEditDigit(this))
                    return Math.Min(Math.Max(1, m_Digit), ItemTools.GetMaxDigit(this));

                return m_Digit;
            }
            set { m_Digit = value; }
        }

        /// <summary>
        /// Character count used for drawing. An item whose HasBottomItem override returns true and
        /// whose PrintCondition1 is 1 takes its count from PrintCondition2 instead of Digit.
        /// </summary>
        internal virtual int DrawDigit
        {
            get
            {
                if (HasBottomItem && PrintCondition1 == 1)
                    return PrintCondition2;

                return Digit;
            }
        }

        private DecimalPoint m_DecimalPlace;
        /// <summary>
        /// 小数部桁数を取得または設定します。
        /// </summary>
        public DecimalPoint DecimalPlace
        {
            get { return m_DecimalPlace; }
            set { m_DecimalPlace = value; }
        }

        private bool m_PrintDecimal;
        /// <summary>
        /// 少数部印刷有無を取得または設定します。
        /// </summary>
        public bool PrintDecimal
        {
            get { return m_PrintDecimal; }
            set { m_PrintDecimal = value; }
        }

        private int m_FontSize;
        /// <summary>
        /// フォントサイズを取得または設定します。
        /// </summary>
        public int FontSize
        {
            get { return m_FontSize; }
            set { m_FontSize = value; }
        }

        private int m_CharInterval;
        /// <summary>
        /// 文字間隔を取得または設定します。
        /// </summary>
        public int CharInterval
        {
            get { return m_CharInterval; }
            set { m_CharInterval = value; }
        }

        private FontStyle m_FontStyle;
        /// <summary>
        /// フォントの形式を取得または設定します。
        /// </summary>
        public FontStyle FontStyle
        {
            get { return m_FontStyle; }
            // Only the six combinations in ValidateFontStyle are accepted. Any other, such as
            // Italic or Bold with both Underline and Strikeout, throws and leaves the old style in
            // place, so GetEntityData always finds a code for the stored value.
            set
            {
                if (!ValidateFontStyle(value))
                    throw new Exception("文字修飾の形式が不正です");

                m_FontStyle = value;
            }
        }

        /// <summary>
        /// Compares the whole value against each allowed combination instead of testing flags one
        /// by one.
        /// </summary>
        private bool ValidateFontStyle(FontStyle value)
        {
            switch (value)
            {
                case FontStyle.Regular:
                case FontStyle.Underline:
                case FontStyle.Strikeout:
                case FontStyle.Bold:
                case FontStyle.Bold | FontStyle.Underline:
                case FontStyle.Bold | FontStyle.Strikeout:
                    return true;
            }
            return false;
        }

        private bool m_PrintZero;
        /// <summary>
        /// ゼロ値印刷有無を取得または設定します。
        /// </summary>
        public bool PrintZero
        {
            get { return m_PrintZero; }
            set { m_PrintZero = value; }
        }

        private DateStyle m_DateStyle;
        /// <summary>
        /// 日付区切りを取得または設定します。
        /// </summary>
        public DateStyle DateStyle
        {
            get { return m_DateStyle; }
            set { m_DateStyle = value; }
        }

        /// <summary>
        /// 暦表記を取得または設定します。
        /// </summary>
        public KoyomiStyle Koyomi { get; set; }

        /// <summary>
        /// 年号表示を取得または設定します。
        /// </summary>
        public bool DispNengo { get; set; }

        private HatchStyleRayoutItem m_HatchItemStyle;
        /// <summary>
        /// 網掛けを取得または設定します。
        /// </summary>
        public HatchStyleRayoutItem HatchItemStyle
        {
            get { return m_HatchItemStyle; }
            set { m_HatchItemStyle = value; }
        }

        private bool m_Fill = false;
        /// <summary>
        /// 塗りを取得または設定します。
        /// </summary>
        public bool Fill
        {
            get { return m_Fill; }
            set { m_Fill = value; }
        }

        #region 色情報
        /// <summary>
        /// ペンの色を取得または設定します。
        /// </summary>
        public Color PenColor
        {
            get { return m_PenColor; }
            set { m_PenColor = value; }
        }

        /// <summary>
        /// 網掛けの色を取得または設定します。
        /// </summary>
        public Color HatchColor
        {
            get { return m_HatchColor; }
            set { m_HatchColor = value; }
        }

        /// <summary>
        /// 塗りの色を取得または設定します。
        /// </summary>
        public Color FillColor
        {
            get { return m_FillColor; }
            set { m_FillColor = value; }
        }
        #endregion

        private int m_PrintCondition1;
        /// <summary>
        /// 印刷条件その他１を取得または設定します。
        /// </summary>
        public int PrintCondition1
        {
            get { return m_PrintCondition1; }
            set { m_PrintCondition1 = value; }
        }

        private int m_PrintCondition2;
        /// <summary>
        /// 印刷条件その他２を取得または設定します。
        /// </summary>
        public int PrintCondition2
        {
            get { return m_PrintCondition2; }
            set { m_PrintCondition2 = value; }
        }

        private int m_PrintCondition3;
        /// <summary>
        /// 印刷条件その他３を取得または設定します。
        /// </summary>
        public int PrintCondition3
        {
            get { return m_PrintCondition3; }
            set { m_PrintCondition3 = value; }
        }

        private int m_PrintCondition4;
        /// <summary>
        /// 印刷条件その他４を取得または設定します。
        /// </summary>
        public int PrintCondition4
        {
            get { return m_PrintCondition4; }
            set { m_PrintCondition4 = value; }
        }

        private int m_PrintCondition5;
        /// <summary>
        /// 印刷条件その他５を取得または設定します。
        /// </summary>
        public int PrintCondition5
        {
            get { return m_PrintCondition5; }
            set { m_PrintCondition5 = value; }
        }

        /// <summary>
        /// 書式文字列を取得または設定します。
        /// </summary>
        public string FormatString
        {
            get { return m_FormatString; }
            set { m_FormatString = value; }
        }

        /// <summary>
        /// ゼロ補填の有無を取得します。
        /// </summary>
        public virtual bool FillZero
        {
            // Only data-type codes 0, 7 and 11 can fill with zeros, and then FormatString decides:
            // the first 'Z' or '9' met from the left wins, 'Z' meaning no fill and '9' meaning
            // fill. For example, "ZZ9" gives false, "99Z" gives true, and a string with neither
            // gives false.
            get
            {
                if (DataTypeValue != 0 && DataTypeValue != 7 && DataTypeValue != 11)
                    return false;

                foreach (var c in m_FormatString)
                {
                    if (c == 'Z')
                        return false;
                    if (c == '9')
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 桁区切り（,）の有無を取得します。
        /// </summary>
        public bool FormatComma
        {
            // True for a comma anywhere in FormatString, whatever the data type.
            get { return m_FormatString.Contains(','); }
        }
        
        /// <summary>
        /// 通貨記号（＼）の有無を取得します。
        /// </summary>
        public bool PrintYen
        {
            get { return ItemTools.ContainsYenMark(m_FormatString); }
        }

        /// <summary>
        /// フォント名を取得または設定します。
        /// </summary>
        public string FontName
        {
            get { return m_FontName; }
            set { m_FontName = value; }
        }

        /// <summary>
        /// データ（表示順）を取得します。
        /// </summary>
        public int Order
        {
            get
            {
                // Revision numbers 0 to 399 all give 1. From 400 up, each block of 300 adds one,
                // so 400 to 699 give 2 and 700 to 999 give 3. A negative RevNo such as -1 gives
                // -101 / 300 = 0 under integer truncation, and so also 1.
                if (0 <= RevNo && RevNo < 400)
                    return 1;

                return ((RevNo - 100) / 300) + 1;
            }
        }

        /// <summary>
        /// 伝票合計値の有無を取得します。
        /// </summary>
        public virtual bool HasBottomItem
        {
            get { return false; }
        }

        /// <summary>
        /// タイトルレコードの有無を取得します。
        /// </summary>
        public virtual bool UseTitleRecord
        {
            get { return false; }
        }

        /// <summary>
        /// 帳票項目レコードの Rev No（下位2桁）を取得します。
        /// </summary>
        public int GetItemRevNo()
        {
            // ItemTools derives the value from RevNo alone, so items whose RevNo differs only in
            // the part it drops share a result.
            return ItemTools.GetItemRevNo(RevNo);
        }

        /// <summary>
        /// 前の文字データレベルアイテムを取得します。
        /// </summary>
        public FormatItemTextBase GetPrevious(int rev)
        {
            // Searches by the rev argument, not this item's own RevNo; the as cast yields null
            // when Find returns nothing or a non-text item.
            return Controller.ItemsCollection.Find(item =>
            {
                var textItem = item as FormatItemTextBase;
                return textItem != null && textItem.RevNo == rev - 1;
            }) as FormatItemTextBase;
        }

        /// <summary>
        /// 次の文字データレベルアイテムを取得します。
        /// </summary>
        public FormatItemTextBase GetNext(int rev)
        {
            // Same search as GetPrevious, for RevNo rev + 1.
            return Controller.ItemsCollection.Find(item =>
            {
                var textItem = item as FormatItemTextBase;
                return textItem != null && textItem.RevNo == rev + 1;
            }) as FormatItemTextBase;
        }

        /// <summary>
        /// 明細項目であるかを取得します。
        /// </summary>
        public virtual bool IsDetailItem
        {
            get { return false; }
        }

        /// <summary>
        /// 描画文字列を取得または設定します。
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        /// <summary>
        /// Reads the text that FixTextData holds for this item's RevNo; SetFixText writes to the
        /// same store by offset.
        /// </summary>
        internal string GetFixText()
        {
            return Controller.FixTextData.GetText(RevNo);
        }

        public void SetFixText(string text)
        {
            // The fixed-text array is indexed from RevNo 300, so RevNo 305 writes slot 5. The
            // item's RevNo must be at least 300 and within the array's length for the write to
            // succeed.
            var index = RevNo - 300;
            Controller.FixTextData.FixTextArray[index] = text;
        }

        /// <summary>
        /// 指定した座標がアイテムの領域内にあるかどうかを判断する。
        /// </summary>
        public override bool IsControlRange(Point p)
        {
            // The hit box spans from StartPoint across the width and height that the Controller
            // reports for this item, so it follows the same unit conversion as the StartPoint
            // getter.
            var hRgn = GDITools.CreateRectRgn(StartPoint.X,
                                              StartPoint.Y,
                                              StartPoint.X + Controller.GetTextItemWidth(this),
                                              StartPoint.Y + Controller.GetTextItemHeight(this));

            // PtInRegion returns nonzero when the point lies inside the region.
            var result = (GDITools.PtInRegion(hRgn, p.X, p.Y) != 0);
            // The region is deleted before the method returns, so each hit test releases the GDI
            // region it created.
            GDITools.DeleteObject(hRgn);

            return result;
        }

    }
}
