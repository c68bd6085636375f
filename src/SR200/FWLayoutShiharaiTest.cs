/*
 * Builds a payment print layout in which honorific-title items are moved to follow the name item
 * they belong to, item branch numbers map to row types, and body items are shifted up by the
 * header height. LoadBodyItemLayout calls LoadItemLayout, which starts from the base layout and
 * only changes honorific items with a nonzero ray_intg5. It locates their target through
 * DesignUtility.FindTargetEntity and loads the target's layout. RowTypes supplies the "Default"
 * row that GetRowType refers to.
 */
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;
using System;
using System.Collections.Generic;

namespace TORMETO.Kon.Client.Format.SR200
{
    public class FWLayoutShiharaiTest : FWLayoutShiharai
    {
        public FWLayoutShiharaiTest(List<BERAY> layout, BESysInfo beSysInfo, Boolean colorMode)
            : base(layout, beSysInfo, colorMode)
        {
        }

        internal override OutputItem LoadItemLayout(OutputItem item, BERAY ray)
        {
            item = base.LoadItemLayout(item, ray);
            if (item == null)
                return null;

            int[] precede;
            // Only items whose name starts with "HonorificTitle" are moved; every other item keeps
            // the base result.
            if (item.Name.StartsWith("HonorificTitle"))
            {
                if (ray.ray_intg5 == 0)
                {
                    //敬称区分が「0：なし」の場合は通常。
                    return item;
                }
                //取引先名の後ろに敬称が表示される
                precede = new int[] { -1, -2, -3 };
            }
            else
            {
                return item;
            }

            // The offsets -1, -2 and -3 are passed with ray_eda to find the target. If no target
            // is found or its layout can't be loaded, the honorific item is dropped (null) rather
            // than left where it was.
            BERAY target = DesignUtility.FindTargetEntity(ray.ray_eda, precede, Layout, ModuleType);
            if (target == null)
                return null;

            OutputItem targetItem = LoadItemLayout(target);
            if (targetItem == null)
                return null;

            // The honorific sits on the target's row at the target's right edge, e.g. Left "10"
            // and Width "50" give Left "60".
            item.Top = targetItem.Top;
            item.Left = (float.Parse(targetItem.Left) + float.Parse(targetItem.Width)).ToString();

            // One more character cell is added, e.g. Width 40 over 4 digits adds 10, giving Width
            // 50 and 5 digits.
            float widthSpace = OutputUtilityEx.ToSafeFloat(float.Parse(item.Width) / item.DisplayDigits);
            item.Width = (float.Parse(item.Width) + widthSpace).ToString();
            item.DisplayDigits += 1;

            return item;
        }

        protected override bool IsAutoLayoutItem(int eda)
        {
            return false;
        }

        protected override string GetRowType(int eda)
        {
            // Strips one band offset before the range check, e.g. 1205 becomes 205 ("Default") and
            // 415 becomes 15 (empty).
            if (1000 <= eda)
            {
                eda -= 1000;
            }
            else if (700 <= eda)
            {
                eda -= 700;
            }
            else if (400 <= eda)
            {
                eda -= 400;
            }

            if ((0 <= eda && eda <= 28) || (100 <= eda && eda <= 109))
            {
                return string.Empty;
            }
            else if ((200 <= eda && eda <= 208) || (220 <= eda && eda <= 259) || (280 <= eda && eda <= 286))
            {
                return "Default";
            }
            // Any number outside the listed ranges, such as 29 to 99 after offsetting, throws.
            throw new ArgumentException("このアイテムは実装されていません");
        }

        public override IEnumerable<RowType> RowTypes
        {
            get
            {
                List<RowType> tmp = new List<RowType>();

                // 明細行の行タイプ
                Single rowHeight = this.DefaultRowHeight;

                // Default
                RowType defaultR = new RowType("Default", rowHeight, TORMETO.OutputTools.RowKind.Normal);
                // "Default" uses DefaultRowHeight and is the default row; "DefaultLine" uses
                // RowHeight.
                defaultR.Default = true;
                tmp.Add(defaultR);

                tmp.Add(new RowType("DefaultLine", this.RowHeight, TORMETO.OutputTools.RowKind.Normal)
                {
                    Default = false
                });

                return tmp;
            }
        }

        protected override OutputItem LoadBodyItemLayout(BERAY ray)
        {
            OutputItem item = LoadItemLayout(ray);
            if (item == null)
                return null;

            // ヘッダと明細の間にきれいに空くようにSetする。
            Single top = Single.Parse(item.Top) - this.HeaderHeight;
            // E.g. Top 120 with HeaderHeight 80 becomes 40.
            item.Top = top.ToString();

            if (item.Name == "PaymentKind")
            {
                // [領収書]
                item.ConditionText = this.GetReceiptCaption(GetItemIndex(ray.ray_eda));
            }

            return item;
        }
    }

    /// <summary>
    /// Only passes the payment layout to the base builder.
    /// </summary>
    class OutputDesignBuilderShiharai : OutputDesignBuilderBase
    {
        internal OutputDesignBuilderShiharai(FWLayoutShiharai layout)
            : base(layout)
        {
        }
    }
}
