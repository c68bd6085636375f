/*
 * Groups AutoLayoutItem objects by Name, keeping a list per name in the order they were added. Get
 * then picks the single item in a name's list whose Section equals the requested index plus one.
 * Clear empties every name at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>
    /// AutoLayoutItemを管理するクラス
    /// </summary>
    public class AutoLayoutItemManager
    {
        /// <summary>AutoLayoutItemの入ったDictionary</summary>
        Dictionary<string, List<AutoLayoutItem>> m_AutoLayoutItems;

        public AutoLayoutItemManager()
        {
            m_AutoLayoutItems = new Dictionary<string, List<AutoLayoutItem>>();
        }
        public void Add(AutoLayoutItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("itemにnullが渡されました。");
            }
            // The first item with a given name creates its list. Later items with the same name
            // are appended, so duplicates are kept. A null Name makes the dictionary throw
            // ArgumentNullException.
            if (m_AutoLayoutItems.ContainsKey(item.Name) == false)
            {
                m_AutoLayoutItems.Add(item.Name, new List<AutoLayoutItem>());
            }
            m_AutoLayoutItems[item.Name].Add(item);
        }

        /// <summary>
        /// 指定したキーに紐付いた
        /// サブリストのリストを取得する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        public AutoLayoutItem Get(string key, int section)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("keyが設定されていません。");
            }
            // Accepted indexes run from 0 to 4, which reach items whose Section is 1 to 5.
            if (section < 0 || 4 < section)
            {
                throw new ArgumentOutOfRangeException("sectionが範囲外です。");
            }

            if (m_AutoLayoutItems.ContainsKey(key))
            {
                // The result is null when no item under the name has that section. SingleOrDefault
                // throws InvalidOperationException when two items under one name share the same
                // Section.
                return m_AutoLayoutItems[key].Where(item => item.Section == (section + 1)).SingleOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 該当するキーに 該当する項目が存在するかどうかをあらわす値を返す。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey(string key)
        {
            // An existing name whose list has no item for a given section still counts as present
            // here.
            return m_AutoLayoutItems.ContainsKey(key);
        }

        /// <summary>
        /// 保持するリストを全てクリアする。
        /// </summary>
        public void Clear()
        {
            m_AutoLayoutItems.Clear();
        }
    }
}
