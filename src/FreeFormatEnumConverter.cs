/*
 * Attaches a display name to enum members and reads it back by reflection, either for one value or
 * for every public static field of a type. Both lookups take the first FreeFormatEnumConverter on
 * each field they examine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// Enumを格納する属性クラス
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class FreeFormatEnumConverter : Attribute
    {
        /// <summary>
        /// Enumの名前
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// FreeFormatEnumConverterのコンストラクター
        /// </summary>
        /// <param name="name">Enumの名前</param>
        public FreeFormatEnumConverter(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Enumの名前を取得する
        /// </summary>
        /// <param name="value">Enum型の値</param>
        /// <returns>Enumの名前</returns>
        public static string GetName(object value)
        {
            // The value's ToString text is used as the field name, so the value must match a
            // single named member, and First throws if that member has no attribute.
            var attribute = value.GetType().GetField(value.ToString(), BindingFlags.Static | BindingFlags.Public).GetCustomAttributes(typeof(FreeFormatEnumConverter), true).First() as FreeFormatEnumConverter;
            // An empty Name is rejected the same way as a missing attribute.
            if (attribute == null || attribute.Name == string.Empty)
            {
                throw new Exception("名前が取得できませんでした。");
            }
            return attribute.Name;
        }

        /// <summary>
        /// 該当するattributeに格納してあるenumの名前を取得する
        /// </summary>
        /// <param name="type">Enumの型</param>
        /// <returns>名前の列</returns>
        public static string[] GetNames(Type type)
        {
            var fieldInfos = type.GetFields(BindingFlags.Static | BindingFlags.Public);
            var attribute = new List<FreeFormatEnumConverter>();
            // An enum exposes only its members as public static fields, so this gives one name per
            // member, in the order GetFields returns them.
            attribute.AddRange(fieldInfos.Select(info => info.GetCustomAttributes(typeof(FreeFormatEnumConverter), true).First() as FreeFormatEnumConverter));
            // A type with no public static fields yields an empty list and is rejected here.
            if (attribute.Contains(null) || attribute.Count == 0)
            {
                throw new Exception("名前が取得できませんでした。");
            }
            return attribute.Select(attributeItem => attributeItem.Name).ToArray();
        }
    }
}
