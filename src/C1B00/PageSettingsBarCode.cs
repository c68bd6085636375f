/*
 * Holds the page settings for format type C1B00 and converts them to and from a BERAY record.
 * GetEntityData packs the layout number, label size, print offsets, two colors and the paper name
 * into fixed BERAY fields, and SetEntityData reads the same fields back, so the two must change
 * together. Clone copies those values onto a new instance. The other inherited layout properties
 * return constants and ignore assignments.
 */
using System.Drawing;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format.C1B00
{
    class PageSettingsBarCode : PageSettingsBase
    {
        #region メンバ
        /// <summary>
        /// The sizes start at 1 only until something assigns them; the parameterless constructor
        /// sets them to 300 and 500.
        /// </summary>
        private int m_LabelHeight = 1;

        private int m_LabelWidth = 1;

        #endregion

        #region コンストラクタ

        internal PageSettingsBarCode()
        {
            m_Type = FormatType.C1B00;
            LabelHeight = 300;
            LabelWidth = 500;
        }

        /// <summary>
        /// Only m_Type is assigned here, so the label sizes keep their defaults of 1 unless the
        /// base constructor's handling of beRay sets them.
        /// </summary>
        internal PageSettingsBarCode(BERAY beRay)
            : base(beRay)
        {
            m_Type =  FormatType.C1B00;
        }

        #endregion


        #region Publicメソッド

        /// <summary>
        /// 複製を行います
        /// </summary>
        /// <returns>自身のクローン</returns>
        public override PageSettingsBase Clone()
        {
            // Using the parameterless constructor sets m_Type; its 300 by 500 sizes are then
            // overwritten with this instance's sizes.
            PageSettingsBarCode cloned = new PageSettingsBarCode();
            cloned.DefaultLabelColor = DefaultLabelColor;
            cloned.DefaultLineColor = DefaultLineColor;
            cloned.LayoutNumber = LayoutNumber;
            cloned.LabelWidth = LabelWidth;
            cloned.LabelHeight = LabelHeight;
            cloned.PaperName = PaperName;
            cloned.PrintAdjustX = PrintAdjustX;
            cloned.PrintAdjustY = PrintAdjustY;

            return cloned;
        }

        public override BERAY GetEntityData()
        {
            BERAY beRay = new BERAY();

            // ray_flid and ray_eda are always written as 0, so only the layout number tells
            // records from this method apart.
            beRay.ray_flid = 0;
            beRay.ray_rayno = (short)LayoutNumber;
            beRay.ray_eda = 0;
            // The integer settings are narrowed to short, so they round-trip only between -32768
            // and 32767; a width of 500 is stored as 500.
            beRay.ray_intg1 = (short)LabelWidth;
            beRay.ray_intg2 = (short)LabelHeight;
            beRay.ray_intg11 = (short)PrintAdjustX;
            beRay.ray_intg12 = (short)PrintAdjustY;
            // Colors are stored as OLE color integers, and SetEntityData turns them back with
            // ColorTranslator.FromOle.
            beRay.ray_lng0 = ColorTranslator.ToOle(DefaultLabelColor);
            beRay.ray_lng1 = ColorTranslator.ToOle(DefaultLineColor);
            beRay.ray_str0 = TORMETO.BaseFramework.StringTool.GetStartSubString(PaperName, 28);

            return beRay;
        }
        #endregion

        #region 非Publicメソッド

        /// <summary>
        /// Reads the fields GetEntityData writes, in the reverse direction; ray_flid and ray_eda
        /// are not read.
        /// </summary>
        protected override void SetEntityData(BERAY beRay)
        {
            LayoutNumber = beRay.ray_rayno;

            LabelWidth = beRay.ray_intg1;

            LabelHeight = beRay.ray_intg2;

            PrintAdjustX = beRay.ray_intg11;

            PrintAdjustY = beRay.ray_intg12;

            DefaultLabelColor = ColorTranslator.FromOle(beRay.ray_lng0);

            DefaultLineColor = ColorTranslator.FromOle(beRay.ray_lng1);

            // Trailing spaces in the stored name are removed, so a space-padded value comes back
            // without its padding.
            PaperName = beRay.ray_str0.TrimEnd();
        }

        #endregion


        /// <summary>
        /// Both unit properties are fixed at millimetres and their setters drop assignments, so
        /// callers cannot change the unit for this format.
        /// </summary>
        public override Unit DesignUnit
        {
            get
            {
                return Unit.Milli;
            }
            set
            {
                // 設計に記録する単位は変更しない。
            }
        }

        public override Unit RevisionUnit
        {
            get
            {
                return Unit.Milli;
            }
            set
            {
                // 件数補正単位はmm(ミリ)固定
            }
        }

        public override int RowCount
        {
            get
            {
                // Computed on each read as InchToMilli(15) times ten, truncated to int; the setter
                // ignores assignments.
                return (int)(UnitConverter.Instance.InchToMilli(15d) * 10d);
            }
            set
            {
            }
        }

        /// <summary>
        /// ラベル縦サイズ
        /// </summary>
        public int LabelHeight
        {
            get { return m_LabelHeight; }
            set
            {
                m_LabelHeight = value; 
            }
        }

        public int LabelWidth
        {
            get { return m_LabelWidth; }
            set
            {
                m_LabelWidth = value;
            }
        }

        /// <summary>
        /// The four detail properties report 0 and drop any assignment.
        /// </summary>
        public override int DetailCount
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public override int DetailHeight
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public override int DetailRowCount
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public override int DetailStartY
        {
            get
            {
                return 0;
            }
            set
            {
                //バーコードでは設定不要
            }
        }

        /// <summary>
        /// The remaining overrides return fixed values: Denpyou style, Partner detail class, no
        /// page break per partner and SyncDetail totals, and each setter ignores its value.
        /// </summary>
        public override Style PageStyle
        {
            get
            {
                return Style.Denpyou;
            }
            set
            {
                //バーコードでは設定不要
            }
        }

        public override DetailClass DetailClassType
        {
            get
            {
                return DetailClass.Partner;
            }
            set
            {

            }
        }

        public override bool PageBreakEveryPartner
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        public override OutputTotalType OutputTotal
        {
            get
            {
                return OutputTotalType.SyncDetail;
            }
            set
            {
            }
        }
    }
}
