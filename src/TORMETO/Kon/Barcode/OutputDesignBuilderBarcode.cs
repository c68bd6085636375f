/*
 * Builds the label sheet design. Before conversion to the design layout, it adds the barcode item
 * from the condition and then repeats the label across the sheet. It makes one column per label
 * across, rows as tall as a label plus spacing, and a custom paper size that fits all labels and
 * margins.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Barcode
{
    public class OutputDesignBuilderBarcode : OutputDesignBuilderBase
    {
        public BarcodeCondition BarcodeFormCondition { get; set; }

        public OutputDesignBuilderBarcode(FWLayoutBarcode layout, BarcodeCondition barcodeFormCondition):base(layout)
        {
            this.BarcodeFormCondition = barcodeFormCondition;
        }

        protected override void BeforeToDesignLayout()
        {
            // MakeUpDesign runs first so the barcode item is already in BodyItems when the sheet
            // layout copies column-0 items.
            BarcodeDesignTools.MakeUpDesign(this, this.BarcodeFormCondition);
            this.LayOutLabelSheet();
        }

        /// <summary>
        /// 用紙をラベルの並び（出力条件の列数×行数）にします。ラベルの項目（列 0）を列ごとに写し
        /// （列の位置は出力エンジンが前の列の幅だけずらします）、列の幅・行の高さはラベルの大きさ＋間隔です。
        /// 1ページは出力条件の行数分のラベルの段です。
        /// </summary>
        private void LayOutLabelSheet()
        {
            var layout = (FWLayoutBarcode)this.FWLayout;
            BarcodeCondition condition = this.BarcodeFormCondition;
            // 間隔は mm、レイアウトの換算は 0.1mm 単位
            float columnWidth = layout.PageWidth + DesignUtility.ToWidth(condition.LabelMaginH * 10f, DesignUnit.Milli);
            float rowHeight = layout.PageHeight + DesignUtility.ToHeight(condition.LabelMaginV * 10f, DesignUnit.Milli, null);

            this.RowTypes.RemoveAll(row => row.TypeName == RowTypeDef.Default);
            this.RowTypes.Add(new RowType(RowTypeDef.Default, rowHeight, TORMETO.OutputTools.RowKind.Normal) { Default = true });

            string firstColumn = BarcodeDesignTools.GetColumnKey(0);
            // The column-0 items are copied into a list first, so adding clones below does not
            // change what gets cloned.
            List<OutputItem> labelItems = this.BodyItems.Where(item => item != null && item.ColumnType == firstColumn).ToList();
            this.ColumnTypes.Clear();
            for (int column = 0; column < condition.ColumnCount; column++)
            {
                string columnKey = BarcodeDesignTools.GetColumnKey(column);
                this.ColumnTypes.Add(new ColumnType(columnKey) { Width = columnWidth });
                if (column == 0)
                {
                    continue;
                }
                foreach (OutputItem item in labelItems)
                {
                    var columnItem = (OutputItem)item.Clone();
                    columnItem.ColumnType = columnKey;
                    this.BodyItems.Add(columnItem);
                }
            }

            this.Page.FixRowCount = condition.RowCount;
            // Example: 3 rows of height 600 give a details height of 1801.
            this.Page.DetailsHeight = rowHeight * condition.RowCount + 1;
            this.Page.FooterHeight = 0;
            // 用紙サイズは 1/100 インチ
            MarginF margin = this.Page.Margin;
            // Layout sizes are in 1/300 inch and PaperSize takes 1/100 inch, so the sum is divided
            // by 3 and rounded up: 901 becomes 301.
            this.Page.PaperSize = new PaperSize("Custom",
                (int)Math.Ceiling((margin.Left + columnWidth * condition.ColumnCount + margin.Right) / 3f),
                (int)Math.Ceiling((margin.Top + rowHeight * condition.RowCount + margin.Bottom) / 3f));
        }
    }
}
