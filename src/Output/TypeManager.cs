/*
 * Keeps lists of pen, image and color definitions free of duplicates, with each subclass deciding
 * sameness through its own Equals over chosen properties. Exists, Find and Add hide the List
 * methods of the same name and route through that test, so Add keeps the first of several equal
 * items. The Create methods build a definition through DesignUtility, register it and return the
 * new object whether or not it was stored.
 */
using System.Collections.Generic;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Common;
using TORMETO.OutputTools;
using PenType = TORMETO.OutputTools.PenType;
using TORMETO.Kon.UIParts;
using TORMETO.Kon.BusinessEntity.Print;
using System.Drawing.Drawing2D;

namespace TORMETO.Kon.Client.Format.Output
{
    public abstract class TypeManager<T> : List<T>
    {
        /// <summary>
        /// 判定
        /// </summary>
        /// <param name="type1"></param>
        /// <param name="type2"></param>
        /// <returns></returns>
        protected abstract bool Equals(T type1, T type2);

        /// <summary>
        /// 存在判定
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public new bool Exists(T target)
        {
            return base.Exists(item => Equals(item, target));
        }

        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public new T Find(T target)
        {
            // Returns the first stored item equal to target, or default(T) when there is none.
            return base.Find(item => Equals(item, target));
        }

        /// <summary>
        /// 追加
        /// </summary>
        /// <param name="newType"></param>
        public new void Add(T newType)
        {
            // If an equal item is already present it stays and newType is dropped; calls made
            // through a plain List<T> reference skip this check.
            if (!Exists(newType))
            {                
                base.Add(newType);
            }
        }

    }

    public class PenTypeManager : TypeManager<PenType>
    {
        protected override bool Equals(PenType type1, PenType type2)
        {
            // Pens match on color, dash style and width, so two created with the same settings are
            // stored once.
            return type1.Color == type2.Color
                && type1.DashStyle == type2.DashStyle
                && type1.Width == type2.Width;
        }

        internal PenType Create(int oleColor, DashStyle dashStyle, int point)
        {
            PenType pen = DesignUtility.CreatePenType(oleColor, dashStyle, point);
            // The pen returned is the new instance even when an equal one was already stored and
            // this one was not added.
            Add(pen);
            return pen;
        }

    }

    public class ImageTypeManager : TypeManager<ImageType>
    {
        protected override bool Equals(ImageType type1, ImageType type2)
        {
            return type1.FileName == type2.FileName
                && type1.ImageValue == type2.ImageValue
                && type1.Name == type2.Name;
        }
    }

    public class ColorTypeManager : TypeManager<ColorType>
    {
        protected override bool Equals(ColorType type1, ColorType type2)
        {
            // Only TypeName is compared, so colors with the same name are stored once whatever
            // their other properties hold.
            return type1.TypeName == type2.TypeName;
        }

        internal ColorType Create(int? oleColorFore, int? oleColorBack)
        {
            ColorType color = DesignUtility.CreateColorType(oleColorFore, oleColorBack);
            Add(color);
            return color;
        }

        internal ColorType CreateForBox(int? oleColorFore, int? oleColorBack, int hatchStyle)
        {
            ColorType color = DesignUtility.CreateColorTypeForBox(oleColorFore, oleColorBack, hatchStyle);
            Add(color);
            return color;
        }

        internal ColorType CreateForText(int? oleColorFore, int? oleColorBack, int? oleColorHatch, int hatchStyle)
        {
            ColorType color = DesignUtility.CreateColorTypeForText(oleColorFore, oleColorBack, oleColorHatch, hatchStyle);
            Add(color);
            return color;
        }
    }
}
