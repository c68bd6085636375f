/*
 * Holds the page layout settings of a form format and converts them to and from a BERAY record,
 * whose numbered integer, long and string fields carry the values. The constructor that takes a
 * BERAY unpacks it through the virtual SetEntityData, and GetEntityData packs the current property
 * values into a new BERAY, so derived classes can extend both directions by overriding the pair.
 * Unit and pitch enums are stored as their underlying numeric codes, and on reading any
 * unrecognised code becomes millimetres or the eight-per-inch pitch. Detail-row height is derived
 * by design unit: millimetre layouts use a stored height, other units multiply the row count by
 * the sample row count. Derived classes supply Clone and the page style, detail frame,
 * total-printing and partner page-break settings.
 */
using System;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.Tools;
using TORMETO.BaseFramework;
using System.Drawing;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// ページ設定等の基底クラス
    /// </summary>
    public abstract class PageSettingsBase
    {
        /// <summary>
        /// Numeric and unit settings that SetEntityData fills from a BERAY and GetEntityData writes
        /// back, apart from m_DistanceUnit, which neither method maps.
        /// </summary>
        int m_LayoutNumber;
        PaperKindSetting m_PaperKind;
        Unit m_DesignUnit;
        Unit m_RevisionUnit;
        Unit m_DistanceUnit;
        int m_HeightSizeSelectedValue;
        int m_RowCount;
        RowHeightPitch m_RowPitch;

        int m_PrintAdjustX;
        int m_PrintAdjustY;

        /// <summary>
        /// Starts at 1, so a layout read from a BERAY reports one page unless PageCount is set
        /// later; neither SetEntityData nor GetEntityData touches it.
        /// </summary>
        int m_PageCount = 1; //動的選択欄を複数持つ場合

        /// <summary>
        /// Start positions for pages two to four, held only in memory; the BERAY mapping in this
        /// class does not carry them.
        /// </summary>
        int m_DistanceFromTop_2;
        int m_DistanceFromTop_3;
        int m_DistanceFromTop_4;

        /// <summary>
        /// Background image placement and visibility are persisted, while the path and the loaded
        /// Image stay in memory only.
        /// </summary>
        int m_BackImageStartX;
        int m_BackImageStartY;
        int m_BackImageWidth;
        int m_BackImageHeight;
        bool m_ShowBackImage;
        string m_BackImagePath = string.Empty;
        Image m_BackImage;

        /// <summary>
        /// Black until SetEntityData overwrites both colours from OLE colour values in the record.
        /// </summary>
        Color m_DefaultLabelColor = Color.Black;
        Color m_DefaultLineColor = Color.Black;
        string m_PaperName = string.Empty;

        /// <summary>
        /// Protected so that derived classes can set it; the Type property only reads it.
        /// </summary>
        protected FormatType m_Type;

        /// <summary>
        /// Detail-area values kept protected so derived classes can reach them; DetailHeight's
        /// getter decides whether m_DetailHeight is used at all.
        /// </summary>
        protected int m_DetailCount;
        protected int m_DetailStartY;
        protected int m_DetailRowCount;
        protected int m_DetailHeight;

        /// <summary>
        /// Protected fields that derived classes may use as storage for the abstract properties
        /// declared further down.
        /// </summary>
        protected Style m_PageStyle;
        protected DetailClass m_DetailClassType;
        protected bool m_PageBreakEveryPartner;
        protected OutputTotalType m_OutputTotal;

        /// <summary>
        /// Each derived class decides what a copy includes, since the base class declares no
        /// copying of its own.
        /// </summary>
        public abstract PageSettingsBase Clone();

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public PageSettingsBase()
        {
        }

        /// <summary>
        /// BERAY結果からページ設定オブジェクトを生成
        /// </summary>
        /// <param name="beRay"></param>
        public PageSettingsBase(BERAY beRay)
        {
            // SetEntityData is virtual, so a derived override runs here, before the derived
            // constructor's own body.
            SetEntityData(beRay);
        }
        #endregion

        /// <summary>
        /// EntityData 割付
        /// </summary>
        /// <param name="beRay"></param>
        protected virtual void SetEntityData(BERAY beRay)
        {
            // Each enum is read by comparing the stored code with the enum's GetHashCode, which
            // for an enum is its underlying value; any other code selects the alternative member.
            m_LayoutNumber = beRay.ray_rayno;
            // A code matching Unit.Inch gives the Inch member, anything else Milli, and that Unit
            // value is then cast to PaperKindSetting by its number.
            m_PaperKind = (PaperKindSetting)(beRay.ray_intg1 == Unit.Inch.GetHashCode() ? Unit.Inch : Unit.Milli);
            m_DesignUnit = (Unit)(beRay.ray_intg2 == Unit.Inch.GetHashCode() ? Unit.Inch : Unit.Milli);
            m_RevisionUnit = (Unit)(beRay.ray_intg3 == Unit.Inch.GetHashCode() ? Unit.Inch : Unit.Milli);
            m_RowCount = beRay.ray_intg5;
            // Only the PerSix code yields PerSix; zero or any unknown code yields PerEight.
            m_RowPitch = (RowHeightPitch)(beRay.ray_intg8 == RowHeightPitch.PerSix.GetHashCode() ? RowHeightPitch.PerSix : RowHeightPitch.PerEight);

            m_PrintAdjustX = beRay.ray_intg11;
            m_PrintAdjustY = beRay.ray_intg12;

            m_BackImageStartX = beRay.ray_intg21;
            m_BackImageStartY = beRay.ray_intg22;
            m_BackImageWidth = beRay.ray_intg23;
            m_BackImageHeight = beRay.ray_intg24;
            // Only a stored 1 turns the background image on; 0 and every other value leave it off.
            m_ShowBackImage = (beRay.ray_intg25 == 1);
            m_HeightSizeSelectedValue = beRay.ray_intg27;

            m_DetailCount = beRay.ray_intg6;
            m_DetailStartY = beRay.ray_intg7;
            m_DetailRowCount = beRay.ray_intg9;
            m_DetailHeight = beRay.ray_intg10;

            // The long fields hold OLE colour values, the same form that GetEntityData produces
            // with ColorTranslator.ToOle.
            m_DefaultLabelColor = ColorTranslator.FromOle(beRay.ray_lng0);
            m_DefaultLineColor = ColorTranslator.FromOle(beRay.ray_lng1);

            // ray_str0 is passed through StringTool.GetStartSubString with a length of 28 on
            // reading, while GetEntityData writes PaperName back without that step.
            m_PaperName = StringTool.GetStartSubString(beRay.ray_str0, 28);
        }

        /// <summary>
        /// EntityData 取得
        /// </summary>
        /// <returns></returns>
        public virtual BERAY GetEntityData()
        {
            // Reads through the properties, not the fields, so overrides in derived classes and
            // the computed DetailHeight decide what is stored, and each number is cast to short
            // for the 16-bit record fields.
            return new BERAY()
            {
                ray_flid = (short)0,
                ray_rayno = (short)this.LayoutNumber,
                ray_eda = (short)0,
                ray_intg1 = (short)(this.PaperKind.GetHashCode() == Unit.Inch.GetHashCode() ? Unit.Inch.GetHashCode() : Unit.Milli.GetHashCode()),
                ray_intg2 = (short)(this.DesignUnit == Unit.Inch ? Unit.Inch.GetHashCode() : Unit.Milli.GetHashCode()),
                ray_intg3 = (short)(this.RevisionUnit == Unit.Inch ? Unit.Inch.GetHashCode() : Unit.Milli.GetHashCode()),
                ray_intg5 = (short)this.RowCount,
                ray_intg8 = (short)((this.RowPitch == RowHeightPitch.PerSix || this.DesignUnit == Unit.Milli) ? RowHeightPitch.PerSix.GetHashCode() : RowHeightPitch.PerEight.GetHashCode()),
                ray_intg11 = (short)this.PrintAdjustX,
                ray_intg12 = (short)this.PrintAdjustY,
                ray_intg21 = (short)this.BackImageStartX,
                ray_intg22 = (short)this.BackImageStartY,
                ray_intg23 = (short)this.BackImageWidth,
                ray_intg24 = (short)this.BackImageHeight,
                ray_intg25 = (short)(this.ShowBackImage ? 1 : 0),
                ray_intg27 = (short)this.HeightSizeSelectedValue,

                ray_lng0 = ColorTranslator.ToOle(this.DefaultLabelColor),
                ray_lng1 = ColorTranslator.ToOle(this.DefaultLineColor),
                ray_str0 = this.PaperName,

                ray_intg6 = (short)this.DetailCount,
                ray_intg7 = (short)this.DetailStartY,
                ray_intg9 = (short)this.DetailRowCount,
                ray_intg10 = (short)this.DetailHeight
            };
        }

        #region Propety

        /// <summary>
        /// レイアウト番号
        /// </summary>
        public int LayoutNumber
        {
            get
            {
                return m_LayoutNumber;
            }
            set
            {
                m_LayoutNumber = value;
            }
        }

        /// <summary>
        /// ページ用紙
        /// </summary>
        public PaperKindSetting PaperKind
        {
            get
            {
                return m_PaperKind;
            }
            set
            {
                m_PaperKind = value;
            }
        }

        /// <summary>
        /// 設計単位
        /// </summary>
        public virtual Unit DesignUnit
        {
            // Virtual, so a derived class can change how the design unit is stored; DetailHeight,
            // GetDetailOneRowPixelHeight, DetailEnabled and the pitch written by GetEntityData all
            // branch on it.
            get
            {
                return m_DesignUnit;
            }
            set
            {
                m_DesignUnit = value;
            }
        }

        /// <summary>
        /// 制御単位
        /// </summary>
        public virtual Unit RevisionUnit
        {
            get
            {
                return m_RevisionUnit;
            }
            set
            {
                m_RevisionUnit = value;
            }
        }

        /// <summary>
        /// 座標修正　単位
        /// </summary>
        public Unit DistanceUnit
        {
            get
            {
                return m_DistanceUnit;
            }
            set
            {
                m_DistanceUnit = value;
            }
        }

        /// <summary>
        /// 縦サイズ選択
        /// </summary>
        public int HeightSizeSelectedValue
        {
            get
            {
                return m_HeightSizeSelectedValue;
            }
            set
            {
                m_HeightSizeSelectedValue = value;
            }
        }

        /// <summary>
        /// 伝票行数
        /// </summary>
        public virtual int RowCount
        {
            // Virtual so derived formats can override it; the value is written to ray_intg5 as a
            // short.
            get
            {
                return m_RowCount;
            }
            set
            {
                m_RowCount = value;
            }
        }

        /// <summary>
        /// 行高ピッチ
        /// </summary>
        public RowHeightPitch RowPitch
        {
            // When the design unit is millimetres, GetEntityData stores PerSix whatever this
            // holds, so a millimetre layout reads back with PerSix.
            get
            {
                return m_RowPitch;
            }
            set
            {
                m_RowPitch = value;
            }
        }

        /// <summary>
        /// 印刷位置　座標修正(水平）
        /// </summary>
        public int PrintAdjustX
        {
            // Offsets written to ray_intg11 and ray_intg12 unchanged; the printing code that
            // applies them is not part of this class.
            get
            {
                return m_PrintAdjustX;
            }
            set
            {
                m_PrintAdjustX = value;
            }
        }

        /// <summary>
        /// 印刷位置　座標修正(垂直）
        /// </summary>
        public int PrintAdjustY
        {
            get
            {
                return m_PrintAdjustY;
            }
            set
            {
                m_PrintAdjustY = value;
            }
        }

        /// <summary>
        /// ページ枚数
        /// </summary>
        public int PageCount
        {
            // Defaults to 1 and is not persisted by this class's record mapping.
            get
            {
                return m_PageCount;
            }
            set
            {
                m_PageCount = value;
            }
        }

        /// <summary>
        /// 2ページ目の伝票開始位置
        /// </summary>
        public int DistanceFromTop_2
        {
            get
            {
                return m_DistanceFromTop_2;
            }
            set
            {
                m_DistanceFromTop_2 = value;
            }
        }

        /// <summary>
        /// 3ページ目の伝票開始位置
        /// </summary>
        public int DistanceFromTop_3
        {
            get
            {
                return m_DistanceFromTop_3;
            }
            set
            {
                m_DistanceFromTop_3 = value;
            }
        }

        /// <summary>
        /// 4ページ目の伝票開始位置
        /// </summary>
        public int DistanceFromTop_4
        {
            get
            {
                return m_DistanceFromTop_4;
            }
            set
            {
                m_DistanceFromTop_4 = value;
            }
        }

        /// <summary>
        /// 背景画像起点　横
        /// </summary>
        public int BackImageStartX
        {
            get
            {
                return m_BackImageStartX;
            }
            set
            {
                m_BackImageStartX = value;
            }
        }

        /// <summary>
        /// 背景画像起点　縦
        /// </summary>
        public int BackImageStartY
        {
            get
            {
                return m_BackImageStartY;
            }
            set
            {
                m_BackImageStartY = value;
            }
        }

        /// <summary>
        /// 背景画像　横サイズ
        /// </summary>
        public int BackImageWidth
        {
            get
            {
                return m_BackImageWidth;
            }
            set
            {
                m_BackImageWidth = value;
            }
        }

        /// <summary>
        /// 背景画像　縦サイズ
        /// </summary>
        public int BackImageHeight
        {
            get
            {
                return m_BackImageHeight;
            }
            set
            {
                m_BackImageHeight = value;
            }
        }

        /// <summary>
        /// 背景画像　表示する／しない した際に値が入ります
        /// </summary>
        public bool ShowBackImage
        {
            get
            {
                return m_ShowBackImage;
            }
            set
            {
                m_ShowBackImage = value;
            }
        }

        /// <summary>
        /// 背景画像　パス
        /// 根本的な考え方が違うので、直接画像ハンドルの取得を可能にしてしまう
        /// </summary>
        public string BackImagePath
        {
            // Kept beside BackImage so that callers can hand over an already loaded image instead
            // of only a path; neither value goes into the BERAY.
            get
            {
                return m_BackImagePath;
            }
            set
            {
                m_BackImagePath = value;
            }
        }

        /// <summary>
        /// 背景画像　イメージ
        /// </summary>
        public Image BackImage
        {
            get
            {
                return m_BackImage;
            }
            set
            {
                m_BackImage = value;
            }
        }

        #region ver3.13
        /// <summary>
        /// 既定のラベル色
        /// </summary>
        public Color DefaultLabelColor
        {
            get
            {
                return m_DefaultLabelColor;
            }
            set
            {
                m_DefaultLabelColor = value;
            }
        }

        /// <summary>
        /// 既定の線色
        /// </summary>
        public Color DefaultLineColor
        {
            get
            {
                return m_DefaultLineColor;
            }
            set
            {
                m_DefaultLineColor = value;
            }
        }
        #endregion
        /// <summary>
        /// 用紙の名称を用いて、ページ数を設定する
        /// <remarks>xxxP</remarks>
        /// </summary>
        public string PaperName
        {
            get
            {
                return m_PaperName;
            }
            set
            {
                m_PaperName = value;
            }
        }

        /// <summary>
        /// type
        /// </summary>
        public TORMETO.Kon.ClTools.FormatType Type
        {
            // Read-only; only m_Type set by a derived class changes it.
            get
            {
                return m_Type;
            }
        }
        #endregion

        #region 明細設定
        #region 専用フォーマット　縦　横　寸法　調整　専用設定
        /// <summary>
        /// 行数
        /// </summary>
        public virtual int DetailCount
        {
            // Serves as the divisor in GetDetailOneRowPixelHeight and as a factor in DetailHeight
            // for non-millimetre layouts.
            get
            {
                return m_DetailCount;
            }
            set
            {
                m_DetailCount = value;
            }
        }

        /// <summary>
        /// 開始位置 mm
        /// </summary>
        public virtual int DetailStartY
        {
            get
            {
                return m_DetailStartY;
            }
            set
            {
                m_DetailStartY = value;
            }
        }

        /// <summary>
        /// 識別子で範囲指定する場合のサンプル行数
        /// </summary>
        public virtual int DetailRowCount
        {
            get
            {
                return m_DetailRowCount;
            }
            set
            {
                m_DetailRowCount = value;
            }
        }

        /// <summary>
        /// 識別子指定の場合は高さ（ミリ）表示位置は、識別子の位置で決まる
        /// 行数指定の場合は 行数×DetailRowCountの表示
        /// </summary>
        public virtual int DetailHeight
        {
            // For example, an inch layout with DetailCount 10 and DetailRowCount 2 returns 20 and
            // ignores m_DetailHeight, and GetEntityData then stores 20.
            get
            {
                if (this.DesignUnit == Unit.Milli)
                {
                    return this.m_DetailHeight;
                }
                else
                {
                    return this.DetailCount * this.DetailRowCount;
                }
            }
            set
            {
                // The setter always stores the value, even when a non-millimetre getter will not
                // return it.
                m_DetailHeight = value;
            }
        }

        /// <summary>
        /// 明細行 1行分の高さ
        /// </summary>
        /// <returns></returns>
        public int GetDetailOneRowPixelHeight()
        {
            double d;
            if (this.DesignUnit == Unit.Milli)
            {
                //表示位置は、識別子の位置で決まるので高さは出さない
                d = this.DetailHeight / this.DetailCount;   // 基本的には1
                // For example, DetailHeight 50 and DetailCount 4 give 12, divided by 10 to 1.2
                // before the millimetre-to-pixel conversion, and the pixel result is truncated to
                // int.
                return (int)UnitConverter.Instance.MilliToPixel(d / 10);
            }

            // Any pitch other than PerSix is treated as eight rows per inch.
            double pitchBase = this.RowPitch == RowHeightPitch.PerSix ? 6 : 8;
            // DetailRowCount rows at the pitch give a height in inches, converted to twips and
            // then to vertical pixels; for example, 2 rows at PerSix is 2 / 6 ≈ 0.333 inch.
            return (int)UnitConverter.Instance.TwipsToPixelsY(
                UnitConverter.Instance.InchToTwips(this.DetailRowCount / pitchBase));
        }
        #endregion

        public bool DetailEnabled
        {
            get
            {
                // A millimetre layout is enabled by its height and row count. Any other unit is enabled by its
                // row count, so a positive DetailHeight alone does not enable a pitch-based
                // layout.
                if (this.DesignUnit == Unit.Milli)
                {
                    // DetailHeight here is the stored millimetre height, because the getter
                    // returns m_DetailHeight for this unit.
                    return this.DetailHeight > 0 && this.DetailCount > 0;
                }

                return (this.DetailCount > 0);
            }
        }

        #region 専用フォーマット専用　ページスタイル選択
        /// <summary>
        /// ページスタイル
        /// </summary>
        public abstract Style PageStyle
        {
            // Derived classes supply storage and any side effects; the protected m_PageStyle field
            // is available for that.
            get;
            set;
        }
        #endregion

        #region 専用フォーマット、標準フォーマット共通　明細枠　罫線
        /// <summary>
        /// 明細枠区分
        /// </summary>
        public abstract DetailClass DetailClassType
        {
            // Implemented by derived classes, which may use m_DetailClassType; the base record
            // mapping does not include it.
            get;
            set;
        }
        #endregion

        #region 専用フォーマット、標準フォーマット共通　明細枠　合計印字
        /// <summary>
        /// 合計行印字エリア
        /// </summary>
        public abstract OutputTotalType OutputTotal
        {
            // Left to derived classes to implement, with m_OutputTotal available as backing
            // storage; GetEntityData here does not write it.
            get;
            set;
        }
        /// <summary>
        /// パートナー毎改行
        /// </summary>
        public abstract bool PageBreakEveryPartner
        {
            // Declared for derived classes, with m_PageBreakEveryPartner available for storage;
            // SetEntityData in this class does not read it from the record.
            get;
            set;
        }
        #endregion
        #endregion
    }
}
