// Stand-in for the maker's TORMETO.OutputTools assembly: runs a document over its records into recorded pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TORMETO.OutputTools.Utility;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// ドキュメントをレコード順に実行し、ページを作ります。
    /// </summary>
    internal class DocumentRunner
    {
        private readonly List<object> m_Records;
        private readonly List<ImageType> m_Images;
        private DocumentContext m_Context;
        private int m_Index;
        private int m_PageStartIndex;
        private int m_InsertCount;
        /// <summary>InsertRow で差し込んだ行（レコードのフックを通さずに出力します）</summary>
        private readonly HashSet<object> m_InsertedRows = new HashSet<object>();
        private int m_UsedRows;
        private float m_UsedHeight;

        internal DocumentRunner(OutputDocument document, OutputDesignLayout layout, List<ImageType> images,
            TORMETO.BaseFramework.OutputType outputType, int firstPageNumber)
        {
            this.Document = document;
            this.Layout = layout;
            this.OutputType = outputType;
            this.m_Images = images;
            this.m_Records = document.Records;
            this.CurrentPage = firstPageNumber - 1;
            this.DrawContext = new DrawContext(layout);
            this.Pages = new List<OutputPage>();
        }

        internal OutputDocument Document { get; private set; }
        internal OutputDesignLayout Layout { get; private set; }
        internal TORMETO.BaseFramework.OutputType OutputType { get; private set; }
        internal DrawContext DrawContext { get; private set; }
        internal List<OutputPage> Pages { get; private set; }
        internal int CurrentPage { get; private set; }
        internal string BookMark { get; set; }

        internal object CurrentRecord
        {
            get { return this.m_Index < this.m_Records.Count ? this.m_Records[this.m_Index] : null; }
        }

        internal bool IsLastRecord
        {
            get { return this.m_Index >= this.m_Records.Count - 1; }
        }

        internal bool IsPageFirstRecord
        {
            get { return this.m_Index == this.m_PageStartIndex; }
        }

        /// <summary>1ページの明細行数（無ければ明細部の高さ）を使い切ったか</summary>
        internal bool IsPageFull
        {
            get
            {
                int fixRowCount = this.Layout.Page.FixRowCount;
                return fixRowCount > 0 ? this.m_UsedRows >= fixRowCount : !this.FitsNextRow();
            }
        }

        internal object PeekNext()
        {
            return this.m_Index + 1 < this.m_Records.Count ? this.m_Records[this.m_Index + 1] : null;
        }

        internal object PeekPrevious()
        {
            return this.m_Index > 0 && this.m_Index - 1 < this.m_Records.Count ? this.m_Records[this.m_Index - 1] : null;
        }

        internal void Insert(object row)
        {
            this.m_InsertCount++;
            this.m_InsertedRows.Add(row);
            this.m_Records.Insert(Math.Min(this.m_Index + this.m_InsertCount, this.m_Records.Count), row);
        }

        /// <summary>
        /// ドキュメントを最後のレコードまで実行します。
        /// </summary>
        internal void Run()
        {
            this.m_Context = new DocumentContext(this);
            this.Document.Runner = this;
            try
            {
                this.Document.CallBeginDocument(this.m_Context);
                // A document with no records makes no page, so no page hook runs.
                bool more = this.m_Records.Count > 0;
                while (more)
                {
                    this.BeginPage();
                    while (true)
                    {
                        if (this.m_Index >= this.m_Records.Count)
                        {
                            more = false;
                            break;
                        }
                        this.OutputRecord();
                        bool nextPage = this.Document.CallNeedToNextPage(this.m_Context);
                        if (this.m_Index + 1 >= this.m_Records.Count)
                        {
                            more = false;
                            break;
                        }
                        if (nextPage || !this.FitsNextRow())
                        {
                            break;
                        }
                        this.m_Index++;
                    }
                    this.EndPage();
                    if (more)
                    {
                        // The page ended on its last record; the next page starts on the record after it.
                        this.m_Index++;
                    }
                }
                this.Document.CallEndDocument(this.m_Context);
            }
            finally
            {
                this.Document.Runner = null;
                this.m_Records.Clear();
            }
        }

        private void BeginPage()
        {
            var page = new OutputPage();
            this.Pages.Add(page);
            this.DrawContext.Renderer.Page = page;
            this.CurrentPage++;
            this.BookMark = null;
            this.m_PageStartIndex = this.m_Index;
            this.m_UsedRows = 0;
            this.m_UsedHeight = 0f;
            this.m_Context.NextPage = false;

            this.Document.CallBeginPage(this.m_Context);
            // Frames and rules come first, so that text and fills of the page are drawn over them.
            this.OutputItems(this.Layout.HeaderItems, OutputClass.Header, null, 0f);
        }

        private void EndPage()
        {
            // Header and footer items are evaluated after the page's last record, so totals are complete.
            object global = DocumentContext.GetGlobalEntity(this.Document.Global);
            this.OutputItems(this.Layout.GlobalItems, OutputClass.Header, global, 0f);
            this.Document.CallEndPage(this.m_Context);
        }

        private void OutputRecord()
        {
            DocumentContext context = this.m_Context;
            this.m_InsertCount = 0;
            context.RowType = null;
            // A row added by InsertRow is only printed: the documents add such rows from the record hooks of
            // the record before it, so running the hooks on it again would add the same rows over and over.
            bool inserted = this.m_InsertedRows.Contains(context.Record);
            if (!inserted)
            {
                this.Document.CallBeginRecord(context);
                this.Document.DecideRowType(context);
            }

            string rowTypeName = !string.IsNullOrEmpty(context.RowType)
                ? context.RowType
                : DocumentContext.GetPropertyValue(context.Record, "RowType") as string;
            RowType rowType = this.Layout.RowTypes.Get(rowTypeName);
            context.RowType = rowType != null ? rowType.TypeName : rowTypeName;

            if (!inserted)
            {
                this.Document.CallBeforeRecordOutput(context);
            }

            string currentRowType = context.RowType;
            var items = this.Layout.BodyItems.Where(item => item != null && item.RowType == currentRowType).ToList();
            this.OutputItems(items, OutputClass.Detail, context.Record, this.Layout.Page.HeaderHeight + this.m_UsedHeight);
            this.m_UsedHeight += rowType != null ? rowType.Height : 0f;
            this.m_UsedRows++;

            if (!inserted)
            {
                this.Document.CallAfterRecordOutput(context);
                this.Document.CallEndRecordOutput(context);
            }
        }

        /// <summary>次のレコードの行が明細部に収まるか（明細部の高さが無ければ常に収まる）</summary>
        private bool FitsNextRow()
        {
            float detailsHeight = this.Layout.Page.DetailsHeight;
            RowType next = this.Layout.RowTypes.Get(DocumentContext.GetPropertyValue(this.PeekNext(), "RowType") as string);
            float height = next != null ? next.Height : 0f;
            return detailsHeight <= 0f || this.m_UsedHeight + height <= detailsHeight;
        }

        /// <summary>
        /// 項目をセクションごとに出力します。
        /// </summary>
        /// <param name="items">項目</param>
        /// <param name="outputClass">項目の区分</param>
        /// <param name="source">値を取り出すデータ</param>
        /// <param name="top">項目の上位置に足す値（明細行の位置）</param>
        private void OutputItems(List<OutputItem> items, OutputClass outputClass, object source, float top)
        {
            OutputPageSetting page = this.Layout.Page;
            int sectionCount = page.SectionCount > 0 ? page.SectionCount : 1;
            for (int section = 1; section <= sectionCount; section++)
            {
                foreach (OutputItem item in items)
                {
                    if (item == null || (page.SectionCount > 0 && !item.IsInSection(section)))
                    {
                        continue;
                    }
                    RectangleF rect = item.Bounds;
                    rect.Offset(page.Margin.Left + this.GetColumnLeft(item.ColumnType), page.Margin.Top + page.GetSectionTop(section) + top);
                    // A barcode item runs as a BarcodeItem, which the label documents draw themselves.
                    ItemContext itemContext = item.Type == OutputItemType.BarCode
                        ? new tormeto.barcode.BarcodeItem(item, outputClass, section, rect)
                        : new ItemContext(item, outputClass, section, rect);
                    itemContext.Value = DocumentContext.GetPropertyValue(source, item.Name) ?? item.FixText ?? (object)item.ImageName;
                    this.m_Context.Item = itemContext;

                    this.Document.BeginItem(this.m_Context);
                    if (!itemContext.Cancel && itemContext.Visibled)
                    {
                        this.DrawItem(itemContext);
                    }
                    this.Document.CallEndItem(this.m_Context);
                }
            }
        }

        /// <summary>
        /// 列タイプの左端（前の列の幅の合計）。列タイプの無い項目は 0 です。
        /// </summary>
        private float GetColumnLeft(string columnType)
        {
            float left = 0f;
            foreach (ColumnType column in this.Layout.ColumnTypes)
            {
                if (column.TypeName == columnType)
                {
                    return left;
                }
                left += column.Width;
            }
            return 0f;
        }

        /// <summary>
        /// 項目を種類に従って描きます。
        /// </summary>
        private void DrawItem(ItemContext item)
        {
            DrawContext draw = this.DrawContext;
            OutputRenderer renderer = draw.Renderer;
            RectangleF rect = item.Rect;
            draw.SetCurrentItem(item);
            PenType penType = draw.FindPenType(item.PenType);

            switch (item.Type)
            {
                case OutputItemType.Line:
                    using (Pen pen = CreatePen(penType))
                    {
                        renderer.DrawLine(pen, new PointF(rect.Left, rect.Top), new PointF(rect.Right, rect.Bottom));
                    }
                    return;
                case OutputItemType.ReverseLine:
                    using (Pen pen = CreatePen(penType))
                    {
                        renderer.DrawLine(pen, new PointF(rect.Left, rect.Bottom), new PointF(rect.Right, rect.Top));
                    }
                    return;
                case OutputItemType.Image:
                    renderer.DrawImage(this.FindImage(item.Value), rect, item.ImageSizeMode);
                    return;
            }

            // Boxes and text: background, hatching, frame lines, then the text on top.
            renderer.FillRectangle(draw.BackColor, rect);
            if (draw.UseHatchBrush)
            {
                renderer.FillRectangle(draw.HatchStyle, draw.HatchColor, Color.Transparent, rect);
            }
            this.DrawBorders(item, penType, rect);

            if (item.Type == OutputItemType.Box)
            {
                return;
            }
            string text = ValueFormatter.ToText(item, this.m_Context.KoyomiMode);
            renderer.DrawString(text, draw.Font, draw.ForeColor, rect, draw.DrawFormat);
        }

        private void DrawBorders(ItemContext item, PenType penType, RectangleF rect)
        {
            OutputRenderer renderer = this.DrawContext.Renderer;
            var sides = new[]
            {
                new { Style = item.BorderTop, From = new PointF(rect.Left, rect.Top), To = new PointF(rect.Right, rect.Top) },
                new { Style = item.BorderBottom, From = new PointF(rect.Left, rect.Bottom), To = new PointF(rect.Right, rect.Bottom) },
                new { Style = item.BorderLeft, From = new PointF(rect.Left, rect.Top), To = new PointF(rect.Left, rect.Bottom) },
                new { Style = item.BorderRight, From = new PointF(rect.Right, rect.Top), To = new PointF(rect.Right, rect.Bottom) },
            };
            foreach (var side in sides)
            {
                if (side.Style == LineStyle.None)
                {
                    continue;
                }
                // A frame uses the item's pen; a thin line is always one dot wide.
                using (Pen pen = side.Style == LineStyle.Frame ? CreatePen(penType) : new Pen(penType != null ? penType.Color : Color.Black, 1f))
                {
                    renderer.DrawLine(pen, side.From, side.To);
                }
            }
        }

        private static Pen CreatePen(PenType penType)
        {
            return penType != null ? penType.CreatePen() : new Pen(Color.Black, 1f);
        }

        /// <summary>
        /// 値（イメージ、またはイメージタイプ名）からイメージを探します。
        /// </summary>
        private Image FindImage(object value)
        {
            Image image = value as Image;
            if (image != null || value == null)
            {
                return image;
            }
            string name = value.ToString();
            ImageType imageType = this.m_Images.Find(type => type.Name == name);
            if (imageType == null)
            {
                return null;
            }
            if (imageType.Image == null && !string.IsNullOrEmpty(imageType.FileName) && System.IO.File.Exists(imageType.FileName))
            {
                imageType.Image = Image.FromFile(imageType.FileName);
            }
            return imageType.Image;
        }
    }
}
