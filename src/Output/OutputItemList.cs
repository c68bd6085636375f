/*
 * Provides a list of report items that skips null items and null collections, plus a factory that
 * builds items with fixed default alignment and overflow settings. CreateSample extends those
 * defaults with a pen type and thin borders on all four sides.
 */
using System.Collections;
using TORMETO.Kon.Common.Tools.Linq;
using TORMETO.OutputTools;
using System.Collections.Generic;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>
    /// 帳票アイテムのリスト
    /// </summary>
    public class OutputItemList : List<OutputItem>
    {
        /// <summary>
        /// 帳票アイテム追加
        /// </summary>
        /// <param name="item">帳票アイテム</param>
        public void Add(OutputItem item)
        {
            // A null item is dropped without error. These methods hide List's own, so a call made
            // through a List<OutputItem> reference skips this check.
            if (item != null)
            {
                base.Add(item);
            }
        }

        /// <summary>
        /// 帳票アイテムのリスト追加
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(IEnumerable<OutputItem> collection)
        {
            if (collection != null)
            {
                // Only a null collection is skipped; null elements inside a non-null collection
                // are still added.
                base.AddRange(collection);
            }
        }
    }

    /// <summary>
    /// 出力アイテムファクトリです。
    /// </summary>
    internal class OutputItemFactory
    {
        /// <summary>
        /// 帳票アイテムを生成して返します。
        /// </summary>
        /// <returns>帳票アイテム</returns>
        public static OutputItem Create()
        {
            return new OutputItem()
            {
                // [アイテム]
                Alignment = TormetoStringAlignment.Left,
                LineAlignment = TormetoStringAlignment.Right,

                // 頭尾省略
                LengthOverAction = LengthOverAction.Tail,
            };
        }

        /// <summary>
        /// (LayoutDispEditor用)
        /// アイテムのひな型を作成する。
        /// </summary>
        /// <param name="penType">ペンタイプ</param>
        /// <returns>アイテム</returns>
        public static OutputItem CreateSample(PenType penType)
        {
            OutputItem returnItem = Create();

            // The item refers to the pen by its type name; a null penType throws here.
            returnItem.PenType = penType.TypeName;

            // 範囲枠の情報
            returnItem.BorderBottom = LineStyle.ThinLine;

            returnItem.BorderLeft = LineStyle.ThinLine;

            returnItem.BorderRight = LineStyle.ThinLine;

            returnItem.BorderTop = LineStyle.ThinLine;

            return returnItem;
        }
    }
}
