/*
 * Places honorific-title items directly to the right of a related entity in the Nouhin layout.
 * After the base layout loads an item, the override checks the item's name prefix. For the four
 * recognised prefixes with a nonzero ray_intg5, it finds a sibling entity from ray_eda and an
 * offset list, loads that sibling, moves the item beside it and widens it by one display digit.
 * Other items pass through unchanged, and auto layout is off for every item.
 */
using System;
using System.Collections.Generic;
using TORMETO.OutputTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using System.Windows.Forms;

namespace TORMETO.Kon.Client.Format.HR100
{
    class FWLayoutNouhinTest : FWLayoutNouhin
    {
        public FWLayoutNouhinTest(
            List<BERAY> layout, BESysInfo beSysInfo, bool colorMode
            )
            : base(layout, beSysInfo, colorMode)
        {
        }

        internal override OutputItem LoadItemLayout(OutputItem item, BERAY ray)
        {
            // The base layout runs first; a null result means the item is not output, so null is
            // returned before any name checks.
            item = base.LoadItemLayout(item, ray);
            if (item == null)
            {
                return null;
            }


            int[] eda_sibling;
            if (item.Name.StartsWith("CustomerHonorificTitle"))
            {
                // A zero ray_intg5 keeps the position that the base layout gave.
                if (ray.ray_intg5 == 0)
                {
                    return item;
                }
                eda_sibling = new int[] { 
						-1,
						-7,
						-8,
						-9
				};
            }
            else if (item.Name.StartsWith("RequestHonorificTitle"))
            {
                if (ray.ray_intg5 == 0)
                {
                    return item;
                }
                eda_sibling = new int[] { 
						-1,
						-7,
						-8,
						-9
				};
                
            }
            else if (item.Name.StartsWith("DirectHonorificTitle"))
            {
                if (ray.ray_intg5 == 0)
                {
                    return item;
                }
                eda_sibling = new int[] { 
						-1,
						-7,
						-8,
						-9
				};
            }
            else if (item.Name.StartsWith("KessaikaisyaKeisyo"))
            {
                if (ray.ray_intg5 == 0)
                {
                    return item;
                }
                eda_sibling = new int[] { 
						-1,
						-7,
						-8,
						-9
				};
            }
            else
            {
                return item;
            }

            // If no sibling is found, the item itself is dropped rather than left at its base
            // position.
            BERAY sibling = DesignUtility.FindTargetEntity(ray.ray_eda, eda_sibling, Layout, ModuleType);
            if (sibling == null)
            {
                return null;
            }

            OutputItem sibling_item = LoadItemLayout(sibling);
            if (sibling_item == null)
            {
                return null;
            }

            item.Top = sibling_item.Top;
            // Left is the sibling's Left plus its Width: for example, 10 and 25 give 35, so the
            // item starts at the sibling's right edge.
            item.Left = (float.Parse(sibling_item.Left) + float.Parse(sibling_item.Width)).ToString();

            // Width per digit: a Width of 40 over 4 digits gives 10, so Width becomes 50 and
            // DisplayDigits becomes 5.
            float lenPoint = OutputUtilityEx.ToSafeFloat(float.Parse(item.Width) / item.DisplayDigits);
            item.Width = (float.Parse(item.Width) + lenPoint).ToString();
            item.DisplayDigits = item.DisplayDigits + 1;

            return item;
        }

        protected override bool IsAutoLayoutItem(int eda)
        {
            return false;

        }

    }

}
