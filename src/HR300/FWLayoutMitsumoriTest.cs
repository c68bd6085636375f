/*
 * Adjusts each output item's layout after the base loader has read it. Items named with the
 * HonorificTitle prefix and a nonzero ray_intg5 are moved onto the same row as a paired item from
 * the layout, placed just right of it and widened by one character.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;

using TORMETO;
using TORMETO.Controls;
using TORMETO.OutputTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Tools;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR300
{
    public class FWLayoutMitsumoriTest : FWLayoutMitsumori
    {
        public FWLayoutMitsumoriTest(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode)
            : base(layout, beSysInfo, colorMode)
        {
        }

        internal override OutputItem LoadItemLayout(OutputItem item, BERAY ray)
        {
            item = base.LoadItemLayout(item, ray);

            // A null from the base loader is passed on, and no adjustment is tried.
            if (item == null) return null;

            int[] pullInBoth;
            // 敬称位置調整
            if (item.Name.StartsWith("HonorificTitle"))
            {
                // 左詰め
                if (ray.ray_intg5 != 0)
                {
                    pullInBoth = new int[] { -1, -7, -8, -9 };
                }
                else {
                    // When ray_intg5 is zero, the honorific keeps the position the base loader
                    // gave it.
                    return item;
                }

                // 対応するEDA情報オブジェクト取得（-1は全てのEDAにおける対象項目ID）
                var pairEntity = DesignUtility.FindTargetEntity(ray.ray_eda,
                        pullInBoth, this.Layout, this.ModuleType);

                if (pairEntity == null)
                {
                    // If no paired entity or loaded pair item is found, the honorific item is
                    // dropped by returning null.
                    return null;
                }

                // 項目取得
                var pairItem = this.LoadItemLayout(pairEntity);
                if (pairItem == null)
                {
                    return null;
                }
                item.Top = pairItem.Top;
                // 寄せ表示
                item.Left = (float.Parse(pairItem.Left) + float.Parse(pairItem.Width)).ToString();
                // 寄せる項目の下まわりを考慮して、横幅を1文字分伸ばしておく
                var audition = OutputUtilityEx.ToSafeFloat(float.Parse(item.Width) / item.DisplayDigits);
                // For example, width 120 over 10 digits adds 12, giving width 132 and 11 digits. A
                // pair with left 50 and width 100 puts this item's left at 150.
                item.Width = (float.Parse(item.Width) + audition).ToString();
                item.DisplayDigits = item.DisplayDigits + 1;
            }

            return item;
        }
    }
}
