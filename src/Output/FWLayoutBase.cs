/*
 * Builds print-framework output items and page geometry from a list of layout rows (BERAY). Rows
 * are grouped by ray_flid into page-setting, fixed-text, item-setting, caption and object rows.
 * The single page-setting row drives the properties for paper type, units, row counts, heights,
 * position offsets and sections, several of them cached on first read. LoadItemLayout turns one
 * item row into a positioned, styled OutputItem, using abstract hooks for the name, data type, row
 * type and alignment, and GetFormat for its format string. GetFixItems, GetObjectItems,
 * CreateTitleItems and GetReceiptCaption build fixed texts, lines, boxes, images and captions from
 * the other row groups.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using System;

using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.Output
{
	/// <summary>
	/// Subclasses supply the module type, row types, item names, data types and alignment per eda,
	/// and the body and global item lists that use the helpers here.
	/// </summary>
	public abstract class FWLayoutBase
	{
		/// <summary>
		/// Each value equals the ray_flid stored in a layout row, and GetRaysFlid casts it to short
		/// to compare.
		/// </summary>
		protected internal enum FlidDataType : short
		{
			PageSetting = 0,
			FixItem = 1,
			ItemSetting = 2,
			Caption = 3,
			Object = 4,
		}

		/// <summary>
		/// FormatType.ReceiptDetails and ReceiptDetailsNouhinsyoHontai skip the section filter in
		/// both LoadItemLayout and CreateObjectItem, so they keep items that have no section flag
		/// set.
		/// </summary>
		protected abstract FormatType ModuleType { get; }
		public FWLayoutBase(List<BERAY> layoutDatas, BESysInfo beSysInfo, bool colorMode)
		{
			Layout = layoutDatas;
			// Layout must be assigned first because GetRaysFlid reads it. Single throws when there
			// is no page-setting row or more than one, so no instance exists without a PageRay,
			// and every page-derived property depends on it.
			PageRay = GetRaysFlid(FlidDataType.PageSetting).Single();
			ColorTypeManager = InitializeColorTypeManager();
			SysInfo = beSysInfo;
			ColorMode = colorMode;
			// A "Line" pen type is registered up front, and items refer to pen types only by
			// TypeName.
			PenTypeManager = new PenTypeManager();
			PenTypeManager.Add(new PenType("Line"));
		}
		protected BESysInfo SysInfo
		{
			get;
			private set;
		}

		protected List<BERAY> Layout
		{
			get;
			private set;
		}

		protected BERAY PageRay
		{
			get;
			private set;
		}

		internal ColorTypeManager ColorTypeManager
		{
			get;
			private set;
		}

		internal PenTypeManager PenTypeManager
		{
			get;
			private set;
		}
		/// <summary>
		/// ColorMode is settable, and LoadItemLayout and CreateObjectItem read it at call time, so
		/// changing it affects items built later.
		/// </summary>
		internal bool ColorMode
		{
			get;
			set;
		}

		/// <summary>
		/// Covers eda 300 through 359. GetFixItems subtracts the minimum, so item row eda 312
		/// becomes FixItem12 and takes its text from the fixed-text row with eda 12.
		/// </summary>
		protected virtual IEnumerable<int> FixItemRange
		{
			get { return Enumerable.Range(300, 60); }
		}

		protected abstract string GetRowType(Int32 eda);
		public abstract List<OutputItem> BodyItems
		{
			get;
		}
		public abstract List<OutputItem> GlobalItems
		{
			get;
		}

		public abstract IEnumerable<RowType> RowTypes
		{
			get;
		}
		protected abstract string GetPrintItemName(int eda);
		protected abstract DataType GetDataType(Int32 eda);
		protected abstract TormetoStringAlignment GetStringAlignment(int eda);

		private ColorTypeManager InitializeColorTypeManager()
		{
			return new ColorTypeManager();
		}

		/// <summary>
		/// Returns a deferred query, so it is re-evaluated over the current Layout each time it is
		/// enumerated.
		/// </summary>
		protected IEnumerable<BERAY> GetRaysFlid(FlidDataType flidDataType)
		{
			return Layout.Where(ray => ray.ray_flid == (short)flidDataType);
		}

		private OutputItem CreateOutputItemCore()
		{
			return OutputItemFactory.Create();
		}

		/// <summary>
		/// Sets the data type before LoadItemLayout runs, because GetFormat picks its branch by
		/// item.DataType.
		/// </summary>
		protected OutputItem CreateOutputItem(Int32 eda)
		{
			OutputItem outputItem = CreateOutputItemCore();
			outputItem.Type = OutputItemType.Text;
			outputItem.Name = GetPrintItemName(eda);
			outputItem.DataType = GetDataType(eda);
			outputItem.RowType = GetRowType(eda);
			return outputItem;
		}

		/// <summary>
		/// Pairs each item-setting row in FixItemRange, which supplies position and style, with the
		/// fixed-text row holding its text. Items whose text is empty are not added.
		/// </summary>
		protected virtual IEnumerable<OutputItem> GetFixItems()
		{
			OutputItemList outputItemList = new OutputItemList();
			var fixItemRays = GetRaysFlid(FlidDataType.ItemSetting).Where(ray => FixItemRange.Contains(ray.ray_eda));
			foreach (var fixItemRay in fixItemRays)
			{
				var fixItemIndex = fixItemRay.ray_eda - FixItemRange.Min();
				var outputItem = CreateOutputItemCore();
				outputItem.Name = string.Format("FixItem{0}", fixItemIndex);
				outputItem.Type = OutputItemType.FixText;
				outputItem.FixText = GetFixText(fixItemIndex);
				if (!string.IsNullOrEmpty(outputItem.FixText))
				{
					outputItemList.Add(LoadItemLayout(outputItem, fixItemRay));
				}
			}
			return outputItemList;
		}

		/// <summary>
		/// SingleOrDefault throws if two fixed-text rows share an eda. A missing row yields empty,
		/// and TrimEnd makes an all-whitespace text empty too, so GetFixItems drops both.
		/// </summary>
		private string GetFixText(int fixItemIndex)
		{
			BERAY fixTextRay = GetRaysFlid(FlidDataType.FixItem).Where(ray => ray.ray_eda == fixItemIndex).SingleOrDefault();
			if (fixTextRay == null)
			{
				return string.Empty;
			}
			return fixTextRay.ray_str0.TrimEnd();
		}

		internal PaperType PaperType
		{
			// A value of 0 in intg1 means continuous paper, and any other value means cut sheets.
			get { return (PageRay.ray_intg1 == 0) ? PaperType.Continuous : PaperType.CutSheet; }
		}

		/// <summary>
		/// The nullable backing field marks the value as not yet read. PageRay never changes after
		/// construction, so the cached unit stays valid. RevisionUnit and DistanceUnit follow the
		/// same rule on intg3 and intg4.
		/// </summary>
		internal virtual DesignUnit DesignUnit
		{
			get
			{
				if (m_DesignUnit == null)
				{
					m_DesignUnit = (PageRay.ray_intg2 == 0) ? DesignUnit.Inch : DesignUnit.Milli;
				}

				return m_DesignUnit.Value;
			}
		}

		protected virtual DesignUnit RevisionUnit
		{
			get
			{
				if (m_RevisionUnit == null)
				{
					m_RevisionUnit = (PageRay.ray_intg3 == 0) ? DesignUnit.Inch : DesignUnit.Milli;
				}

				return m_RevisionUnit.Value;
			}
		}

		protected virtual DesignUnit DistanceUnit
		{
			get
			{
				if (m_DistanceUnit == null)
				{
					m_DistanceUnit = (PageRay.ray_intg4 == 0) ? DesignUnit.Inch : DesignUnit.Milli;
				}

				return m_DistanceUnit.Value;
			}
		}
		private DesignUnit? m_DesignUnit;
		private DesignUnit? m_RevisionUnit;
		private DesignUnit? m_DistanceUnit;

		/// <summary>
		/// Zero marks the value as not yet read, so a stored 0 is re-read on every call and still
		/// returns 0. DetailsCount and DetailStartHeight work the same way.
		/// </summary>
		protected short RowCount
		{
			get
			{
				if (m_RowCount == 0)
				{
					m_RowCount = PageRay.ray_intg5;
				}
				return m_RowCount;
			}
		}
		private Int16 m_RowCount;

		internal Int16 DetailsCount
		{
			get
			{
				if (m_DetailsCount == 0)
				{
					m_DetailsCount = PageRay.ray_intg6;
				}
				return m_DetailsCount;
			}
		}
		private Int16 m_DetailsCount;

		protected Int16 DetailStartHeight
		{
			get
			{
				if (m_DetailStartHeight == 0)
				{
					m_DetailStartHeight = PageRay.ray_intg7;
				}
				return m_DetailStartHeight;
			}
		}
		private Int16 m_DetailStartHeight;

		internal RowPitch RowPitch
		{
			get
			{
				if (m_RowPitch == null)
				{
					m_RowPitch = (PageRay.ray_intg8 == 0) ? RowPitch.Normal : RowPitch.Narrow;
				}

				return m_RowPitch.Value;
			}
		}
		private RowPitch? m_RowPitch;

		/// <summary>
		/// Not cached, and subclasses may override it.
		/// </summary>
		internal virtual int RowCountOfDetail
		{
			get
			{
				return PageRay.ray_intg9;
			}
		}

		/// <summary>
		/// For inches: row height × details × rows per detail, plus 1. For example, Normal pitch
		/// (50) with 10 details of 2 rows gives 1001. For millimetres, the converted intg10 plus 1.
		/// With any other unit it stays 0 and is recomputed on each read.
		/// </summary>
		internal float DetailsHeight
		{
			get
			{
				if (m_DetailsHeight == 0)
				{
					if (DesignUnit == DesignUnit.Inch)
					{
						m_DetailsHeight = (RowHeight * DetailsCount * RowCountOfDetail) + 1;
					}
					else if (DesignUnit == DesignUnit.Milli)
					{
						m_DetailsHeight = DesignUtility.ToTrueHeight(PageRay.ray_intg10, DesignUnit, RowPitch) + 1;
					}
				}
				return m_DetailsHeight;
			}
		}
		private float m_DetailsHeight;

		/// <summary>
		/// Inch layouts use a fixed 50 for Normal pitch and 37.5 for Narrow. Millimetre layouts
		/// divide the converted intg10 total by DetailsCount, so 600 over 12 details gives 50. It
		/// returns 0 when DetailsCount is 0 to avoid dividing by zero, and it omits the +1 that
		/// DetailsHeight adds.
		/// </summary>
		internal float RowHeight
		{
			get
			{
				if (DesignUnit == DesignUnit.Inch)
				{
					if (RowPitch == RowPitch.Normal)
					{
						return OutputUtilityEx.ToSafeFloat((decimal)50);
					}
					else if (RowPitch == RowPitch.Narrow)
					{
						return OutputUtilityEx.ToSafeFloat((decimal)37.5);
					}
					else
					{
						throw new NotImplementedException();
					}
				}
				else if (DesignUnit == DesignUnit.Milli)
				{
					if (DetailsCount == 0)
					{
						return 0;
					}

					return OutputUtilityEx.ToSafeFloat((decimal)DesignUtility.ToTrueHeight(PageRay.ray_intg10, DesignUnit, RowPitch) / DetailsCount);
				}
				else
				{
					throw new NotImplementedException();
				}
			}
		}

		/// <summary>
		/// Scales to 0.996 of the row height. Inch layouts multiply by RowCountOfDetail because
		/// RowHeight is one row there, so 2 Normal rows give 99.6. Millimetre RowHeight is already
		/// one detail, so 50 gives 49.8.
		/// </summary>
		public float DefaultRowHeight
		{
			get
			{
				if (DesignUnit == DesignUnit.Inch)
				{
					return RowHeight * RowCountOfDetail * 0.996f;
				}
				else
				{
					return RowHeight * 0.996f;
				}
			}
		}

		/// <summary>
		/// These raw values are converted in RevisionUnit by RevisionValueX and RevisionValueY, and
		/// those offsets are added to every item's Left and Top.
		/// </summary>
		protected short PrintingPositionRevisionX
		{
			get { return PageRay.ray_intg11; }
		}

		protected short PrintingPositionRevisionY
		{
			get { return PageRay.ray_intg12; }
		}

		protected float RevisionValueX
		{
			get { return DesignUtility.ToLeftCore(PrintingPositionRevisionX, RevisionUnit); }
		}

		protected float RevisionValueY
		{
			get { return DesignUtility.ToTopCore(PrintingPositionRevisionY, RevisionUnit, RowPitch); }
		}

		/// <summary>
		/// Section n is printed only when SectionCount is at least n. The item, object and title
		/// builders all check it this way.
		/// </summary>
		internal virtual int SectionCount
		{
			get
			{
				return PageRay.ray_intg13;
			}
		}

		/// <summary>
		/// The Section2Top, Section3Top and Section4Top values are converted in DistanceUnit and
		/// truncated to int.
		/// </summary>
		internal virtual int Section2Top
		{
			get
			{
				return (int)(DesignUtility.ToHeight(PageRay.ray_intg14, DistanceUnit, RowPitch));
			}
		}

		internal virtual int Section3Top
		{
			get
			{
				return (int)(DesignUtility.ToHeight(PageRay.ray_intg15, DistanceUnit, RowPitch));
			}
		}

		internal virtual int Section4Top
		{
			get
			{
				return (int)(DesignUtility.ToHeight(PageRay.ray_intg16, DistanceUnit, RowPitch));
			}
		}

		/// <summary>
		/// FromOle reads the stored integer as an OLE color value.
		/// </summary>
		internal Color DefaultColor
		{
			get
			{
				return ColorTranslator.FromOle(PageRay.ray_lng0);
			}
		}

		internal Color DefaultLineColor
		{
			get
			{
				return ColorTranslator.FromOle(PageRay.ray_lng1);
			}
		}

		internal string PaperName
		{
			get
			{
				return PageRay.ray_str0;
			}
		}

		/// <summary>
		/// Inch layouts count the detail start row itself, so one row is subtracted and the result
		/// clamped at 0. DetailStartHeight 5 gives 4 rows, and 0 gives 0. Millimetre layouts
		/// convert the value as it is.
		/// </summary>
		internal float HeaderHeight
		{
			get
			{
				if (m_HeaderHeight == 0)
				{
					Int32 headerHeight = Math.Max(DesignUnit == DesignUnit.Inch ? DetailStartHeight - 1 : DetailStartHeight, 0);
					m_HeaderHeight = DesignUtility.ToTrueHeight(headerHeight, DesignUnit, RowPitch);
				}
				return m_HeaderHeight;
			}
		}
		private float m_HeaderHeight;

		private float PageHeight
		{
			get
			{
				if (m_PageHeight == 0)
				{
					m_PageHeight = DesignUtility.ToTrueHeight(RowCount, DesignUnit, RowPitch);
				}
				return m_PageHeight;
			}
		}
		private float m_PageHeight;

		/// <summary>
		/// Computed fresh each time as what remains of the page after the header and details.
		/// Nothing clamps the result at zero.
		/// </summary>
		internal float FooterHeight
		{
			get
			{
				return PageHeight - HeaderHeight - DetailsHeight;
			}
		}
		/// <summary>
		/// Created on first use with 60 on each side.
		/// </summary>
		private MarginF m_Margin;
		internal MarginF Margin
		{
			get
			{
				if (m_Margin == null)
				{
					m_Margin = new MarginF(60, 60, 60, 60);
				}
				return m_Margin;
			}
		}
		/// <summary>
		/// Adds the top and bottom margins to the page height, and uses a fixed width of 4500. Both
		/// values are truncated to int and then divided by 3 with integer division, so a page of
		/// 2970 gives a height of (2970 + 120) / 3 = 1030.
		/// </summary>
		internal System.Drawing.Printing.PaperSize PaperSize
        {
			get
            {
				float height = this.PageHeight + this.Margin.Top + this.Margin.Bottom;
				float width = 4500f;
				return new System.Drawing.Printing.PaperSize("Custom", (int)width / 3, (int)height / 3);
            }
        }
		/// <summary>
		/// Returns null when an argument is null, or when the item has no section and is not an
		/// auto-layout item (outside the receipt module types). Callers must handle a null result.
		/// </summary>
		internal virtual OutputItem LoadItemLayout(OutputItem item, BERAY ray)
		{
			if (item == null || ray == null)
			{
				return null;
			}

			var condition = ray.ray_intg1;
			var digit = ray.ray_intg2;
			var decimalDigit = ray.ray_intg3;
			var printDecimalPoint = ray.ray_intg4 == 0;
			var dataType = ray.ray_intg5;
			// Position is the unit conversion plus the revision offset, stored as a string.
			item.Left = (DesignUtility.ToLeft(ray.ray_intg6, DesignUnit) + RevisionValueX).ToString();
			item.Top = (DesignUtility.ToTop(ray.ray_intg7, DesignUnit, RowPitch) + RevisionValueY).ToString();
			var fontSize = ray.ray_intg8;
			item.FontSize = DesignUtility.ToFontSize(fontSize, RowPitch);
			var fontStyle = ray.ray_intg10;
			// Style codes 0 through 5 are mapped. Any other code leaves the item's existing
			// FontStyle as it is.
			switch (fontStyle)
			{
				case 0: item.FontStyle = System.Drawing.FontStyle.Regular; break;
				case 1: item.FontStyle = System.Drawing.FontStyle.Underline; break;
				case 2: item.FontStyle = System.Drawing.FontStyle.Strikeout; break;
				case 3: item.FontStyle = System.Drawing.FontStyle.Bold; break;
				case 4: item.FontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline; break;
				case 5: item.FontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Strikeout; break;
			}
			bool dispGengo = ray.ray_intg11 == 0;
			var charWidth = ray.ray_intg12;
			var decimalPosition = ray.ray_intg13;
			DateStyle separateStyle = DesignUtility.GetSeparateStyle(ray.ray_intg14);
			bool isAutoLayoutItem = IsAutoLayoutItem(ray.ray_eda);

			// Auto-layout items get every section up to SectionCount. Other items need -1 in the
			// matching section field.
			item.Section1 = (SectionCount > 0) && (isAutoLayoutItem || ray.ray_intg15 == -1);
			item.Section2 = (SectionCount > 1) && (isAutoLayoutItem || ray.ray_intg16 == -1);
			item.Section3 = (SectionCount > 2) && (isAutoLayoutItem || ray.ray_intg17 == -1);
			item.Section4 = (SectionCount > 3) && (isAutoLayoutItem || ray.ray_intg18 == -1);

			if (ModuleType != FormatType.ReceiptDetails &&
				ModuleType != FormatType.ReceiptDetailsNouhinsyoHontai &&
				item.Section1 == false &&
				item.Section2 == false &&
				item.Section3 == false &&
				item.Section4 == false &&
				isAutoLayoutItem == false)
			{
				return null;
			}

			// Color mode uses intg26 as stored. Monochrome maps it to 7 if it is above 6 and to 0
			// otherwise, and intg27 = 1 forces 7. For example, a monochrome 3 becomes 0 and 8
			// becomes 7.
			int color = ColorMode ? ray.ray_intg26 : ray.ray_intg26 > 6 ? 7 : 0;
			if (ray.ray_intg27 == 1 && ColorMode == false)
			{ color = 7; }

			// Only color mode with intg27 = 1 is decorated, and only then is lng2 passed as a
			// shadow color. Otherwise shadowColor is null.
			bool decorated = ray.ray_intg27 == 1 && ColorMode;
			int? textColor = ColorMode ? ray.ray_lng0 : 0;
			int frameColor = ColorMode ? ray.ray_lng1 : 0;
			int? shadowColor = decorated ? (int?)ray.ray_lng2 : null;

			ColorType ct = ColorTypeManager.CreateForText(textColor, shadowColor, frameColor, color);
			// Colors above 6 get frame borders on all four sides, drawn with a solid pen of width
			// 1 in frameColor.
			if (color > 6)
			{
				item.BorderBottom = LineStyle.Frame;
				item.BorderLeft = LineStyle.Frame;
				item.BorderRight = LineStyle.Frame;
				item.BorderTop = LineStyle.Frame;
				var pentype = PenTypeManager.Create(frameColor, System.Drawing.Drawing2D.DashStyle.Solid, 1);
				item.PenType = pentype.TypeName;
			}
			item.ColorType = ct.TypeName;
			item.FontName = ray.ray_font;
			var format = ray.ray_str0;
			var koyomi = (KoyomiStyle)ray.ray_intg31;
			var fillZero = ray.ray_intg32 == 1;
			// The arguments are passed by the layout row's fields, not by the local names: the designer stores
			// the data type in intg1, print condition 1 in intg5, "print zero" in intg11 and "show era" in intg32
			// (FormatItemTextBase), so fillZero (intg32) is GetFormat's dispGengo and condition (intg1) its dataType.
			item.Format = GetFormat(item, dataType, charWidth, decimalPosition, separateStyle, format, dispGengo, decimalDigit, printDecimalPoint, koyomi, fillZero, condition);

			// Uses charWidth (intg12) only when the subclass marks the eda as a two-step item top
			// and dataType (intg5) is 1. Otherwise it uses digit (intg2).
			if (IsTwoStepItemTop(ray.ray_eda) && dataType == 1)
			{
				item.DisplayDigits = charWidth;
			}
			else
			{
				item.DisplayDigits = digit;
			}
			// The font is disposed once the spacing and size have been measured.
			using (var fnt = DesignUtility.CreateFont(item))
			{
				// A font size of 0 is treated as a fixed-pitch font, and its spacing comes from
				// the font itself.
				bool fixedPitchFont = fontSize == 0;
				if (fixedPitchFont)
				{
					item.LetterSpacing = DesignUtility.ToIntervalGather(fnt, DesignUnit);
				}
				else
				{
					var interval = ray.ray_intg9;
					if (interval != 0)
					{
						item.LetterSpacing = DesignUtility.ToInterval(interval, DesignUnit);
					}
					// Applies to every proportional font. When intg9 is 0, the 0.5 is taken off
					// whatever LetterSpacing the item already had.
					item.LetterSpacing -= 0.5f;
				}
				item.Multiline = true;
				// Width is measured after LetterSpacing is final, because GetItemWidth takes it as
				// an input.
				item.Height = DesignUtility.GetItemHeight(DesignUnit, RowPitch, fnt).ToString();
				item.Width = DesignUtility.GetItemWidth(item.DisplayDigits, DesignUnit, fnt, fixedPitchFont, item.LetterSpacing).ToString();
			}
			item.Alignment = GetStringAlignment(ray.ray_eda);
			// Condition holds the eda for text items, while object items use -1.
			item.Condition = ray.ray_eda;
			return item;
		}

		/// <summary>
		/// Creates the item through CreateOutputItem, so its name and data type come from the
		/// subclass before the layout and format are applied.
		/// </summary>
		public virtual OutputItem LoadItemLayout(BERAY ray)
		{
			if (ray == null)
			{ return null; }

			var item = CreateOutputItem(ray.ray_eda);
			return LoadItemLayout(item, ray);
		}

		public virtual IEnumerable<ColumnType> ColumnTypes
		{
			get
			{
				return new List<ColumnType>();
			}
		}
		/// <summary>
		/// Produces one entry for each object row, in Layout order.
		/// </summary>
		protected IEnumerable<OutputItem> GetObjectItems()
		{
			OutputItemList outputItems = new OutputItemList();

			foreach (var item in GetRaysFlid(FlidDataType.Object))
			{
				outputItems.Add(CreateObjectItem(item));
			}

			return outputItems;
		}

		/// <summary>
		/// The four coordinates are always converted as millimetres, whatever DesignUnit is, and
		/// top and height pass no row pitch. Section flags come directly from intg8 to intg11, with
		/// no auto-layout override.
		/// </summary>
		protected virtual OutputItem CreateObjectItem(BERAY ray)
		{
			OutputItem item = new OutputItem();
			Int16 dataType = ray.ray_intg1;
			Int16 x1 = ray.ray_intg2;
			Int16 y1 = ray.ray_intg3;
			Int16 x2 = ray.ray_intg4;
			Int16 y2 = ray.ray_intg5;
			item.Condition = -1;
			System.Drawing.Drawing2D.DashStyle dash = DesignUtility.GetDashStyle(ray.ray_intg6); //線種
			Int16 lineThickness = ray.ray_intg7; //線の太さ
			item.Section1 = (SectionCount > 0) && ray.ray_intg8 == -1; //ｾｸｼｮﾝ指定1を印字する
			item.Section2 = (SectionCount > 1) && ray.ray_intg9 == -1; //ｾｸｼｮﾝ指定2を印字する
			item.Section3 = (SectionCount > 2) && ray.ray_intg10 == -1; //ｾｸｼｮﾝ指定3を印字する
			item.Section4 = (SectionCount > 3) && ray.ray_intg11 == -1; //ｾｸｼｮﾝ指定4を印字する

			if (ModuleType != FormatType.ReceiptDetails &&
				ModuleType != FormatType.ReceiptDetailsNouhinsyoHontai &&
				item.Section1 == false &&
				item.Section2 == false &&
				item.Section3 == false &&
				item.Section4 == false)
			{
				return null;
			}
			// Monochrome always uses color 0 for the pen and the box.
			int color = ColorMode ? ray.ray_lng0 : 0;

			// A dataType outside 0 to 3 gets no name, and GetObjectItemType then throws
			// NotImplementedException.
			if (dataType == 0 || dataType == 1)/* 線 */
			{
				item.Name = "Line";
			}
			else if (dataType == 2)/* 四角 */
			{
				item.Name = "Box";

				if (ColorMode)
				{
					Int16 decorate = ray.ray_intg12;
					bool isDecorated = ray.ray_intg13 == 1;
					int? shadowColor = isDecorated ? (int?)ray.ray_lng1 : null;
					// A box gets a ColorType only in color mode, and only when it is decorated or
					// intg12 is above 0.
					if (isDecorated || decorate > 0)
					{
						ColorType ct = ColorTypeManager.CreateForBox(color, shadowColor, ray.ray_intg12);
						item.ColorType = ct.TypeName;
					}
				}

				item.RoundFlags = RoundRectFlags.None;
				item.BorderBottom = LineStyle.Frame;
				item.BorderLeft = LineStyle.Frame;
				item.BorderRight = LineStyle.Frame;
				item.BorderTop = LineStyle.Frame;
			}
			else if (dataType == 3)/* 画像 */
			{
				item.Name = "Image";
				Int16 image = ray.ray_intg14;
				item.ImageName = image.ToString();
			}

			// Every object item gets a pen, including images.
			PenType pt = this.PenTypeManager.Create(color, dash, lineThickness);
			item.PenType = pt.TypeName;
			//X1から
			Point start = new Point(x1, y1);
			//X2まで
			Point end = new Point(x2, y2);
			// Left and Top come from the smaller coordinates, and Width and Height from the
			// absolute differences, so endpoint order does not matter. For example, (100,50) to
			// (20,80) gives left 20, top 50, width 80, height 30.
			item.Type = GetObjectItemType(dataType, start, end);
			//X1とX2の小さい方
			int x = (start.X < end.X) ? start.X : end.X;
			int y = (start.Y < end.Y) ? start.Y : end.Y;

			item.Left = (DesignUtility.ToLeft(x, DesignUnit.Milli) + RevisionValueX).ToString();
			item.Top = (DesignUtility.ToTop(y, DesignUnit.Milli, null) + RevisionValueY).ToString();
			item.Width = DesignUtility.ToWidth(Math.Abs(start.X - end.X), DesignUnit.Milli).ToString();
			item.Height = DesignUtility.ToHeight(Math.Abs(start.Y - end.Y), DesignUnit.Milli, null).ToString();

			return item;
		}
		/// <summary>
		/// Type 0 is always Line. For type 1 the endpoints are ordered by X, with a tie taking
		/// point2 as upper, and the line is ReverseLine when the smaller-X end has the larger Y.
		/// For example, (10,40) to (30,20) is ReverseLine.
		/// </summary>
		private OutputItemType GetObjectItemType(short dataType, Point point1, Point point2)
		{
			switch (dataType)
			{
				case 0:
					return OutputItemType.Line;
				case 1:
					Point upper = point1.X < point2.X ? point1 : point2; //Ｘ座標が小さい方
					Point lower = point1.X < point2.X ? point2 : point1; //Ｘ座標が大きい方

					if (upper.Y > lower.Y) // 左に向かって線が下がるなら
					{
						return OutputItemType.ReverseLine;
					}
					return OutputItemType.Line;
				case 2: return OutputItemType.Box;
				case 3: return OutputItemType.Image;
				default: throw new NotImplementedException();
			}
		}
		/// <summary>
		/// Money and Int formats are first rewritten by ConvertToFWFormat, and dataType 13 reduces
		/// the integer digits there to 2. DateTime uses the raw format only to check for "Z": if
		/// "Z" is absent, the date is zero-filled. Enum and Time throw.
		/// </summary>
		protected string GetFormat(OutputItem item, Int16 condition1, Int16 condition2, Int16 condition3, DateStyle separateStyle, string format, bool printZero, int decimalDigit, bool printDecimalPoint, KoyomiStyle koyomi, bool dispGengo, int dataType)
		{
			if ((item.DataType == DataType.Money) || (item.DataType == DataType.Int))
			{
				format = ConvertToFWFormat(format, decimalDigit, printDecimalPoint, dataType, SysInfo.KeigenZeiritsuMark);
			}

			switch (item.DataType)
			{
				case DataType.DateTime:
					{
						bool fillZero = format.Contains("Z") == false;

						return GetDateTimeFormat(condition2, condition3, separateStyle, fillZero, koyomi, dispGengo);
					}

				case DataType.Enum: throw new NotImplementedException("DataType.Enumの書式指定は未実装です。");
				case DataType.Money: return GetMoneyFormat(item, format, condition1, condition2, condition3);
				case DataType.Int: return GetNumberFormat(item, format, condition1, condition2, condition3);
				case DataType.String: return GetStringFormat(item, condition1);
				case DataType.Time: throw new NotImplementedException("DataType.Timeの書式指定は未実装です。");
				default: return format;
			}
		}
		/// <summary>
		/// 本システムの書式を、印字フレームワークの書式フォーマットに変換
		/// </summary>
		private static string ConvertToFWFormat(string baseFormat, int decimalDigit, bool printDecimalPoint, int dateType, string keigenZeiritsuMark)
		{
			// 消費税率を抜く処理をするかどうか
			bool isTaxClassDigit = (dateType == 13);

			// Example: "ZZZ9.99" with decimalDigit 2 splits into "ZZZ9" and "99". The Zs become
			// Ss, and since a 9 follows the last S the result is "SSS9.99". "ZZZZ" with
			// decimalDigit 0 becomes "SSSZ".
			string format = baseFormat;
			string otherFormat = "";

			#region 桁合わせ

			// 数値以外の記号を取り除いて末尾に付け直す
			if (format.Contains("入"))
			{
				// Suffix marks are removed before the split. Of 入, ｹｰｽ, ％ and %, only the last one
				// found is kept for re-appending, while the reduced-rate mark is appended after
				// it.
				format = format.Replace("入", "");
				otherFormat = "入";
			}
			if (format.Contains("ｹｰｽ"))
			{
				format = format.Replace("ｹｰｽ", "");
				otherFormat = "ｹｰｽ";
			}
			if (format.Contains("％"))
			{
				format = format.Replace("％", "");
				otherFormat = "％";
			}
			if (format.Contains("%"))
			{
				format = format.Replace("%", "");
				otherFormat = "%";
			}
			if (format.Contains(keigenZeiritsuMark))
			{
				format = format.Replace(keigenZeiritsuMark, "");
				otherFormat += keigenZeiritsuMark;
			}

			// 整数部の桁数を設定
			int intDigits = isTaxClassDigit ? 2 : 4;

			// 整数部の最大桁数チェック
			int leftLen = 0;

			// A decimalDigit of 5 splits at the length minus the integer digits when the format is
			// longer than intDigits + 1, and at 2 otherwise.
			if (decimalDigit == 5)
			{
				// 整数部の桁数+1を超える場合は整数部の桁数を除いた長さ、そうでなければ2にする
				if (format.Length > intDigits + 1)
				{
					leftLen = format.Length -  intDigits;
				}
				else
				{
					leftLen = 2;
				}
			}
			else
			{
				// それ以外は小数点桁数をそのまま使う
				leftLen = format.Length - decimalDigit;
			}

			// decimalDigit must not exceed the stripped format's length, or Substring throws.
			string intpart = format.Substring(0, leftLen).TrimEnd('.');
			string decpart = format.Substring(leftLen);

			// Every Z in the integer part becomes S. When no 9 follows the last S, that last S is
			// turned back into Z.
			intpart = intpart.Replace('Z', 'S');
			int pos = intpart.LastIndexOf("S");
			if (intpart.LastIndexOf("9") < pos)
			{
				// 最後のSの後に9が無い場合は最後のSをZにする
				StringBuilder str = new StringBuilder(intpart);
				str[pos] = 'Z';
				intpart = str.ToString();
			}
			StringBuilder formatBuilder = new StringBuilder(intpart);

			// 小数部を付加
			if (string.IsNullOrEmpty(decpart) == false)
			{
				// A decimalDigit of 5 always prints the point, whatever printDecimalPoint says.
				if (decimalDigit == 5)
				{
					// 34.5 とかの場合
					printDecimalPoint = true;
				}
				string pointMark = printDecimalPoint == true ? "." : "";
				formatBuilder.Append(pointMark + decpart);
			}

			if (otherFormat.Length > 0)
			{
				formatBuilder.Append(otherFormat);
			}

			return formatBuilder.ToString();

			#endregion
		}

		protected virtual string GetNumberFormat(OutputItem item, string format, Int32 condition1, Int16 condition2, Int16 condition3)
		{
			return format;
		}

		protected virtual string GetMoneyFormat(OutputItem item, string format, Int32 condition1, Int16 condition2, Int16 condition3)
		{
			return format;
		}

		protected virtual string GetStringFormat(OutputItem item, Int32 condition1)
		{
			return string.Empty;
		}

		/// <summary>
		/// Returns two patterns joined by "|". The first has no era, and the second adds the "gg"
		/// era token and the calendar suffix. For example, year-month-day with a four-digit year,
		/// zero fill, Slash and Wareki with era gives "yyyy/MM/dd|ggyyyy/MM/dd|||JPN".
		/// </summary>
		protected virtual string GetDateTimeFormat(Int16 condition2, Int16 condition3, DateStyle separateStyle, bool fillZero, KoyomiStyle koyomiStyle, bool dispGengo)
		{
			bool berbal = condition3 == 0;
			string ymd = string.Empty;
			string y = string.Empty;
			string m = string.Empty;
			string d = string.Empty;

			// The Seireki style never shows an era, even when dispGengo is true.
			if (koyomiStyle == KoyomiStyle.Seireki)
			{
				dispGengo = false;
			}

			if (fillZero)
			{
				if (berbal)
				{
					// A condition3 of 0 selects a two-digit year, and any other value selects four
					// digits.
					ymd = "yy";
					y = "yy";
				}
				else
				{
					ymd = "yyyy";
					y = "yyyy";
				}

				m = "MM";
				d = "dd";
			}
			else
			{
				if (berbal)
				{
					ymd = "2y";
				}
				else
				{
					ymd = "yyyy";
				}

				y = "2y";
				m = "2M";
				d = "2d";
			}

			string separator = string.Empty;

			// Japan style appends 年, 月 and 日 after the parts. The separator styles append the
			// separator after the year and the month only, and other styles add nothing.
			switch (separateStyle)
			{
				case DateStyle.Japan:
					ymd += "年";
					y += "年";
					m += "月";
					d += "日";
					break;

				case DateStyle.Period:
					separator = ".";
					ymd += separator;
					y += separator;
					m += separator;
					break;

				case DateStyle.Slash:
					separator = "/";
					ymd += separator;
					y += separator;
					m += separator;
					break;

				case DateStyle.Hyphen:
					separator = "-";
					ymd += separator;
					y += separator;
					m += separator;
					break;
			}

			string format = string.Empty;
			string format2 = string.Empty;

			string g = dispGengo ? "gg" : string.Empty;

			string suffix = GetDateFormatSuffix(koyomiStyle);

			switch (condition2)
			{
				case 0: //年月日
					format = ymd + m + d;
					format2 = g + y + m + d + suffix;
					break;

				case 1: //年月
					format = ymd + m;
					format2 = g + y + m + suffix;
					break;

				case 2: //月日
					format = m + d;
					format2 = m + d;
					break;

				case 3: //年
					format = ymd;
					format2 = g + y + suffix;
					break;

				case 4: //月
					format = m;
					format2 = m;
					break;

				case 5: //日
					format = d;
					format2 = d;
					break;

				// A condition2 outside 0 to 5 throws ArgumentException.
				default: throw new ArgumentException("日付の印字条件2が設定されていません");
			}

			format = RemoveEndSeparator(separator, format);
			format2 = RemoveEndSeparator(separator, format2);
			return format + "|" + format2;
		}

		/// <summary>
		/// KihonJoho follows SysInfo.Nengo. Any style other than the three listed gets an empty
		/// suffix.
		/// </summary>
		private string GetDateFormatSuffix(KoyomiStyle koyomiStyle)
		{
			string suffix = string.Empty;
			switch (koyomiStyle)
			{
				// 暦表示の月(年号)
				case KoyomiStyle.KihonJoho:

					if (SysInfo.Nengo == KoyomiMode.Seireki)
					{ suffix = "|||AD"; }
					else
					{ suffix = "|||JPN"; }
					break;

				// 西暦
				case KoyomiStyle.Seireki:
					suffix = "|||AD";
					break;

				// 和暦
				case KoyomiStyle.Wareki:
					suffix = "|||JPN";
					break;
			}
			return suffix;
		}

		/// <summary>
		/// Removes a single trailing character, which matches the one-character separators passed
		/// in.
		/// </summary>
		private string RemoveEndSeparator(string separator, string format)
		{
			if (string.IsNullOrEmpty(separator))
			{
				return format;
			}

			if (format.EndsWith(separator))
			{
				// 最後のセパレータはとる
				return format.Remove(format.Length - 1, 1);
			}
			return format;
		}

		/// <summary>
		/// The base returns false, so DisplayDigits comes from intg2 unless a subclass overrides
		/// this.
		/// </summary>
		protected virtual bool IsTwoStepItemTop(int eda)
		{
			return false;
		}

		/// <summary>
		/// The base returns false, so items need explicit section flags unless a subclass overrides
		/// this.
		/// </summary>
		protected virtual bool IsAutoLayoutItem(int eda)
		{
			return false;
		}

		/// <summary>
		/// Clones the item once for each non-empty title, up to SectionCount. Title i can carry
		/// only section i+1, and only if the source item has it, so a clone may end up with no
		/// section flag at all.
		/// </summary>
		protected List<OutputItem> CreateTitleItems(OutputItem item, Int16 eda)
		{
			OutputItemList outputItems = new OutputItemList();
			string[] titles = GetTitles(GetItemIndex(eda));
			for (int i = 0; i < titles.Length; i++)
			{
				if (SectionCount < i + 1)
				{
					break;
				}
				string title = titles[i];
				if (string.IsNullOrEmpty(title))
				{
					continue;
				}

				OutputItem titleItem = (OutputItem)item.Clone();

				titleItem.Type = OutputItemType.FixText;
				titleItem.FixText = title;

				titleItem.Section1 = false;
				titleItem.Section2 = false;
				titleItem.Section3 = false;
				titleItem.Section4 = false;

				if (i == 0 && item.Section1)
				{
					titleItem.Section1 = true;
				}
				else if (i == 1 && 1 < SectionCount && item.Section2)
				{
					titleItem.Section2 = true;
				}
				else if (i == 2 && 2 < SectionCount && item.Section3)
				{
					titleItem.Section3 = true;
				}
				else if (i == 3 && 3 < SectionCount && item.Section4)
				{
					titleItem.Section4 = true;
				}

				outputItems.Add(titleItem);
			}
			return outputItems;
		}

		/// <summary>
		/// Reads four consecutive caption edas from index × 9, so index 2 reads 18, 19, 20 and 21.
		/// </summary>
		protected virtual string[] GetTitles(int index)
		{
			string[] str = new string[4];
			int nonedaT = (index * 9); //9項目分

			for (int j = 0; j < str.Length; j++)
			{
				str[j] = GetTitle(nonedaT++);
			}
			return str;
		}

		protected string GetTitle(int eda)
		{
			BERAY captionRay = GetRaysFlid(FlidDataType.Caption).Where(ray => ray.ray_eda == eda).SingleOrDefault();
			if (captionRay == null)
			{
				return string.Empty;
			}

			return captionRay.ray_str0;
		}

		/// <summary>
		/// Offsets edas 0 to 6 and 21 by 22 × index, so index 1 reads 22 to 28 and 43. Each caption
		/// is padded or cut to width 36 as StringTool measures it, and missing captions add
		/// nothing, so the captions after them move forward.
		/// </summary>
		protected string GetReceiptCaption(int index)
		{
			StringBuilder result = new StringBuilder();

			const int captionMaxLength = 36;
			var edaList = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 21 };
			edaList = edaList.ConvertAll(eda => eda + (22 * index));
			foreach (int eda in edaList)
			{
				BERAY captionRay = GetRaysFlid(FlidDataType.Caption).Where(ray => ray.ray_eda == eda).SingleOrDefault();
				if (captionRay == null)
				{
					continue;
				}
				string str = captionRay.ray_str0;

				//表示幅の揃え
				int strLen = StringTool.GetStringLength(str);
				if (strLen < captionMaxLength)
				{
					str += new string(' ', captionMaxLength - strLen);
				}
				else if (strLen > captionMaxLength)
				{
					str = StringTool.GetSubString(str, 0, captionMaxLength);
				}

				//追加
				result.Append(str);
			}

			return result.ToString();
		}

		/// <summary>
		/// Edas 0–399 map to 0, 400–699 to 1, 700–999 to 2 and 1000–1299 to 3. Anything else,
		/// including negative values, throws TormetoArgumentException.
		/// </summary>
		protected virtual int GetItemIndex(int eda)
		{
			const int ItemTopEda = 0;
			const int ItemFooterEda = 400 - 1;
		
			const int CustomerTopEda = 400;
			const int CustomerFooterEda = 700 - 1;
		
			const int ProductTopEda = 700;
			const int ProductFooterEda = 1000 - 1;
		
			const int StockTopEda = 1000;
			const int StockFooterEda = 1300 - 1;

			if (ItemTopEda <= eda && eda <= ItemFooterEda) { return 0; }
			if (CustomerTopEda <= eda && eda <= CustomerFooterEda) { return 1; }
			if (ProductTopEda <= eda && eda <= ProductFooterEda) { return 2; }
			if (StockTopEda <= eda && eda <= StockFooterEda) { return 3; }

			throw new TormetoArgumentException(
				string.Format("枝番：{0} \u3000この枝番は定義されていません。", eda));
		}

		/// <summary>
		/// The digit count is the width of the caption after ClTool.ReplaceZeiritsuCaption with
		/// 10.01m, capped at maxDigit, while Format keeps the caption unreplaced.
		/// </summary>
		protected void SetTaxCaptionItem(string caption, OutputItem captionItem, int maxDigit)
		{
			// 範囲内な桁で出力
			int digits = Math.Min(StringTool.GetStringWidth(ClTool.ReplaceZeiritsuCaption(caption, 10.01m)), maxDigit);

			captionItem.Type = OutputItemType.Text;
			captionItem.Format = caption;
			captionItem.DisplayDigits = digits;

			// 自動長調整
			captionItem.LengthOverAction = LengthOverAction.AutoAdjust;
		}
	}
}
