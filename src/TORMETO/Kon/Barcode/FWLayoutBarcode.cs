/*
 * Turns the label's layout rows into design items. Item-setting rows with ray_eda 0 to 299 become
 * body items: ray_eda 0 as the barcode object built here, and the rest through the base loader.
 * These are followed by the fixed items from ray_eda 300 to 359. All items sit in one row type and
 * in the label's column 0. The page row gives the label size, and per-eda switches give each
 * item's name, data type and alignment. GetFFLayout packs the rows and barcode settings for the
 * barcode condition.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;
using TORMETO.Kon.Client.Format;

namespace TORMETO.Kon.Barcode
{
    /// <summary>
    /// 個別帳票部品の固有情報を保持するクラス
    /// </summary>
    public class FWLayoutBarcode : FWLayoutBase
    {
        /// <summary>
        /// Enumerable.Range takes a start and a count, so the items cover ray_eda 0 to 299 and the
        /// fixed items cover 300 to 359.
        /// </summary>
        private IEnumerable<int> ItemRange { get { return Enumerable.Range(0, 300); } }
        protected override IEnumerable<int> FixItemRange { get { return Enumerable.Range(300, 60); } }
        internal override DesignUnit DesignUnit { get { return DesignUnit.Milli; } }
        protected override DesignUnit RevisionUnit { get { return DesignUnit.Milli; } }

        public FWLayoutBarcode(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode)
            : base(layout, beSysInfo, colorMode)
        { }

        #region 上書きメンバ

        private List<OutputItem> m_BodyItems;
        public override List<OutputItem> BodyItems
        {
            get
            {
                // Built once on first access and cached, so later changes to the layout rows are
                // not picked up. Item rows come before fixed items.
                if (m_BodyItems == null)
                {
                    m_BodyItems = new List<OutputItem>();
                    m_BodyItems.AddRange(GetItems());
                    m_BodyItems.AddRange(GetFixItems());
                }
                return m_BodyItems;
            }
        }

        private List<OutputItem> m_Globals;
        public override List<OutputItem> GlobalItems
        {
            get
            {
                if (m_Globals == null)
                {
                    // There are no global items; the empty list is created once and returned each
                    // time.
                    m_Globals = new List<OutputItem>();
                }
                return m_Globals;
            }
        }

        #endregion

        #region GetItems

        private IEnumerable<OutputItem> GetItems()
        {
            var list = new OutputItemList();
            var bzRays = GetRaysFlid(FlidDataType.ItemSetting);

            // Only rows whose ray_eda lies in ItemRange are kept; other item-setting rows are
            // ignored here.
            var itemRays = from ray in bzRays
                           where this.ItemRange.Contains(ray.ray_eda)
                           select ray;
            
            foreach (var ray in itemRays)
            {
                OutputItem outputItem;
                // ray_eda 0 is the barcode, placed from its corner points; every other row goes
                // through the base loader.
                if (ray.ray_eda == 0)
                {
                    outputItem = this.CreateObjectItem(ray);
                }
                else
                {
                    outputItem = LoadItemLayout(ray);
                }
                
                list.Add(outputItem);
            }
            return list;
        }
        public override OutputItem LoadItemLayout(BERAY ray)
        {
            OutputItem outItem = base.LoadItemLayout(ray);
            // Every loaded item is moved into the single label column regardless of its ray_eda.
            outItem.ColumnType = GetColumnType(ray.ray_eda);
            return outItem;
        }

        protected override IEnumerable<OutputItem> GetFixItems()
        {
            var items = base.GetFixItems();
            foreach (var item in items)
            {
                // Fixed items likewise get the single row and column.
                item.ColumnType = GetColumnType(0);
                item.RowType = GetRowType(0);
            }
            return items;
        }
        #endregion

  
        protected override OutputItem CreateObjectItem(BERAY ray)
        {
            int updownType = ray.ray_intg1;
            // The two corners may be stored in either order, so the top-left comes from the minima
            // and the size from the absolute differences. For example, from (100, 50) and to (20,
            // 80) give left 20, top 50, width 80 and height 30 before unit conversion.
            Point pointFrom = new Point((int)ray.ray_intg6, (int)ray.ray_intg7);
            Point pointTo  = new Point((int)ray.ray_intg20, (int)ray.ray_intg21);

            var oi = new OutputItem();
            oi.Name = "Barcode";
            oi.Type = OutputItemType.BarCode;
            oi.RowType = GetRowType(ray.ray_eda);
            oi.ColumnType = GetColumnType(ray.ray_eda);

            // 左上点をとる
            var pointLeft = pointFrom.X < pointTo.X ? pointFrom.X : pointTo.X;
            var pointTop = pointFrom.Y < pointTo.Y ? pointFrom.Y : pointTo.Y;

            // The revision offsets shift the position only; width and height are not corrected.
            oi.Left = (DesignUtility.ToLeft(pointLeft, DesignUnit.Milli) + this.RevisionValueX).ToString();
            oi.Top = (DesignUtility.ToTop(pointTop, DesignUnit.Milli, null) + this.RevisionValueY).ToString();
            oi.Width = DesignUtility.ToWidth(Math.Abs(pointFrom.X - pointTo.X), DesignUnit.Milli).ToString();
            oi.Height = DesignUtility.ToHeight(Math.Abs(pointFrom.Y - pointTo.Y), DesignUnit.Milli, null).ToString();

            return oi;
        }



        /// <summary>
        /// ラベルの縦サイズ。保存値は 0.1mm 単位（500 は 50mm）で、出力の単位（1/300 インチ）へは
        /// 項目の位置・大きさ（CreateObjectItem）と同じ換算をします。
        /// </summary>
        internal float PageHeight
        {
            get
            {
                // Height is the page row's ray_intg2, and PageWidth below uses ray_intg1. Neither
                // adds the revision offsets used for item positions.
                return DesignUtility.ToHeight(this.PageRay.ray_intg2, DesignUnit.Milli, null);
            }
        }

        /// <summary>
        /// ラベルの横サイズ（出力の単位 1/300 インチ）
        /// </summary>
        internal float PageWidth
        {
            get
            {
                return DesignUtility.ToWidth(this.PageRay.ray_intg1, DesignUnit.Milli);
            }
        }

        public override IEnumerable<RowType> RowTypes
        {
            get
            {
                // Returns a new single-entry list on each call: one default row as tall as the
                // label, which OutputDesignBuilderBarcode later replaces with label height plus
                // spacing.
                return new List<RowType>
                {
                    new RowType("RowDefault", this.PageHeight, TORMETO.OutputTools.RowKind.Normal){Default = true},
                };
            }
        }

        public override IEnumerable<ColumnType> ColumnTypes
        {
            get
            {
                // One column, key "0", as wide as the label; the design builder adds the other
                // columns of the sheet.
                return new List<ColumnType>
                {
                    new ColumnType(BarcodeDesignTools.GetColumnKey(0)) {Width = this.PageWidth},
                };
            }
        }

        protected override FormatType ModuleType { get { return FormatType.C1B00; } }

        /// <summary>
        /// ラベルには複写（セクション）がないので、項目はセクションの指定によらずすべて印字します。
        /// </summary>
        protected override bool IsAutoLayoutItem(int eda)
        {
            return true;
        }

        #region 桁指定等

        protected override string GetRowType(int eda)
        {
            // Every ray_eda maps to the same row type.
            return "RowDefault";
        }

        private string GetColumnType(int eda)
        {
            // The eda argument is ignored; every item lands in label column 0.
            return BarcodeDesignTools.GetColumnKey(0);
        }
        protected override string GetPrintItemName(int eda)
        {
            // Only ray_eda 0 to 34 have names, and any other value throws ArgumentException. The
            // display code switches on these names, such as Barcode and SyohinCode in
            // C2B00OutputDocumentBook and Zeiritsu and ShireZeiritsu in its test subclass.
            switch (eda)
            {
                case 0:
                    return  "Barcode";
                case 1:
                    return  "SyohinCode";
                case 2:
                    return  "SyohinCode2";
                case 3:
                    return  "SyohinCode3";
                case 4:
                    return  "SyohinMei_Top";
                case 5:
                    return  "SyohinMei_Bottom";
                case 6:
                    return  "KikakuKataban_Top";
                case 7:
                    return  "KikakuKataban_Bottom";
                case 8:
                    return "Color";
                case 9:
                return  "Size";
                case 10:
                return  "Irisu";
                case 11:
                return  "Tani";
                case 12:
                return  "SyohinKomoku1";
                case 13:
                return  "SyohinKomoku2";
                case 14:
                return  "SyohinKomoku3";
                case 15:
                return  "HyojunKakakuKomi";
                case 16:
                return  "HyojunKakakuNuki";
                case 17:
                return  "GenkaKomi";
                case 18:
                return  "GenkaNuki";
                case 19:
                return  "Baika1Komi";
                case 20:
                return  "Baika1Nuki";
                case 21:
                return  "Baika2Komi";
                case 22:
                return  "Baika2Nuki";
                case 23:
                return  "Baika3Komi";
                case 24:
                return  "Baika3Nuki";
                case 25:
                return  "Baika4Komi";
                case 26:
                return  "Baika4Nuki";
                case 27:
                return  "Baika5Komi";
                case 28:
                return  "Baika5Nuki";
                case 29:
                return  "ShireTankaKomi";
                case 30:
                return  "ShireTankaNuki";
                case 31:
                return  "Zeiritsu";
                case 32:
                return "SyohinMei2_Top";
                case 33:
                return "SyohinMei2_Bottom";
                case 34:
                return "ShireZeiritsu";
                default:
                    throw new System.ArgumentException("このヘッダアイテムは実装されていません");
            }

        }

        protected override DataType GetDataType(int eda)
        {
            // Ten (Irisu) is an integer, 12 to 31 and 34 are money values, and every other
            // supported ray_eda is a string. Values beyond 34 throw, as in GetPrintItemName.
            switch (eda)
            {
                case 0:
                    return DataType.String;
                case 1:
                    return DataType.String;
                case 2:
                    return DataType.String;
                case 3:
                    return DataType.String;
                case 4:
                    return DataType.String;
                case 5:
                    return DataType.String;
                case 6:
                    return DataType.String;
                case 7:
                    return DataType.String;
                case 8:
                    return DataType.String;
                case 9:
                    return DataType.String;
                case 10:
                    return DataType.Int;
                case 11:
                    return DataType.String;
                case 12:
                    return DataType.Money;
                case 13:
                    return DataType.Money;
                case 14:
                    return DataType.Money;
                case 15:
                    return DataType.Money;
                case 16:
                    return DataType.Money;
                case 17:
                    return DataType.Money;
                case 18:
                    return DataType.Money;
                case 19:
                    return DataType.Money;
                case 20:
                    return DataType.Money;
                case 21:
                    return DataType.Money;
                case 22:
                    return DataType.Money;
                case 23:
                    return DataType.Money;
                case 24:
                    return DataType.Money;
                case 25:
                    return DataType.Money;
                case 26:
                    return DataType.Money;
                case 27:
                    return DataType.Money;
                case 28:
                    return DataType.Money;
                case 29:
                    return DataType.Money;
                case 30:
                    return DataType.Money;
                case 31:
                    return DataType.Money;
                case 32:
                return DataType.String;
                case 33:
                return DataType.String;
                case 34:
                return DataType.Money;
                default:
                    throw new System.ArgumentException("このアイテムは実装されていません");
            }
        }

        protected override TormetoStringAlignment GetStringAlignment(int eda)
        {
            // String items and fixed items align left and numeric items align right, matching
            // GetDataType, where 10, 12 to 31 and 34 are the non-string cases.
            if ((0 <= eda && eda <= 9) || eda == 11 || eda == 32 || eda == 33 || this.FixItemRange.Contains(eda))
            {
                return TormetoStringAlignment.Left;
            }
            else
            {
                return TormetoStringAlignment.Right;
            }
        }
        #endregion

        internal FFLayout GetFFLayout()
        {
            // Rays is the full layout list, not only the item rows.
            var result = new FFLayout()
            {
                Id = this.PageRay.ray_rayno,
                Name = this.PageRay.ray_str0,
                Rays = this.Layout,
                ColorMode = this.ColorMode,
            };
            
            // SingleOrDefault gives null when no barcode row exists, which leaves BarCodeSetting
            // unset, but it throws if two rows have ray_eda 0.
            var barCodeRay = this.GetRaysFlid(FlidDataType.ItemSetting).Where(ray => ray.ray_eda == 0).SingleOrDefault();
            if (barCodeRay != null)
            {
                // The stored integers are cast straight to the enums, and each flag is set only
                // for a stored 1; for example, a ray_intg28 of 2 leaves TextWrite false.
                result.BarCodeSetting = new BarCodeSetting()
                {
                    TargetBarCodeType = (BarCodeTargetCode)barCodeRay.ray_intg19,
                    BarcodeType = (KonBarCodeType)barCodeRay.ray_intg22,
                    AddCheckDigit = (barCodeRay.ray_intg23 == 1),
                    AddStartStopCode = (barCodeRay.ray_intg25 == 1),
                    StartStopCode = BarcodeTool.GetStartStopType(barCodeRay.ray_intg24),
                    TextWrite = (barCodeRay.ray_intg28 == 1),
                };
            }
            
            return result;
        }
    }
}
