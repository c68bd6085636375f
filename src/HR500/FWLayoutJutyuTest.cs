/*
 * Specializes the order-entry section layout so that honorific-title items are placed directly to
 * the right of a related item found by branch number, then widened by one character so adjacent
 * titles can join. It also keeps every branch number out of automatic row insert/delete layout. A
 * builder passes the order-entry layout to the base builder.
 */
using System;
using System.Collections.Generic;

using TORMETO.OutputTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.ClientTemplates.Kon;
using TORMETO.Kon.Tools;

namespace TORMETO.Kon.Client.Format.HR500 {
    /// <summary>
    /// セクションレイアウトクラス(受注レイアウト専用テスト版)
    /// </summary>
    internal class FWLayoutJutyuTest : FWLayoutJutyu{

        internal FWLayoutJutyuTest(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode) : base(layout, beSysInfo, colorMode) {
        }

        internal override OutputItem LoadItemLayout(OutputItem item, BERAY ray) {

            // The base layout runs first, and a null from it is passed straight back.
            item = base.LoadItemLayout(item, ray);
            if (item == null) {
                return null;
            }

            // 敬称:1の場合、(株)は(１種類目のタイトルも隣接させるため)結合しない。
            int[] skipingEdaFields;
            // Only items named HonorificTitle or DirectHonorificTitle with a nonzero ray_intg5 are
            // moved; any other item is returned unchanged.
            if (item.Name.StartsWith("HonorificTitle")) {
                if (ray.ray_intg5 == 0) {
                    // 敬称:共通有りならそのまま返す
                    return item;
                }

                skipingEdaFields = new int[] { -1, -7, -8, -9 };
            } else if (item.Name.StartsWith("DirectHonorificTitle")) {
                if (ray.ray_intg5 == 0) {
                    // 敬称:共通有りならそのまま返す
                    return item;
                }

                skipingEdaFields = new int[] { -1, -7, -8, -9 };
            } else {
                return item;
            }
            
            // The target is searched for in this.Layout from this item's branch number, using the
            // skip list. If there is no target, or it cannot be loaded, the method returns null
            // instead of the unmoved item.
            BERAY targetRay = DesignUtility.FindTargetEntity(ray.ray_eda, skipingEdaFields, this.Layout, base.ModuleType);
            if (targetRay == null) {
                return null;
            }

            // 対象がある場合の処理
            OutputItem targetItem = LoadItemLayout(targetRay);
            if (targetItem == null) {
                return null;
            }
            item.Top = targetItem.Top;
            // The item starts where the target ends: a target Left of 10 and Width of 30 gives
            // Left 40.
            item.Left = (float.Parse(targetItem.Left) + float.Parse(targetItem.Width)).ToString();
            // タイトルが隣接する際に結合できる様に横幅をプラスする
            float filler = 0;
            // The filler is the width of one character: Width 40 with 4 DisplayDigits gives 10, so
            // the new width is 50 with 5 digits.
            filler = OutputUtilityEx.ToSafeFloat(float.Parse(item.Width) / item.DisplayDigits);
            item.Width = (float.Parse(item.Width) + filler).ToString();
            item.DisplayDigits++; //半角文字列用の文字数項目を増やして引き延ばす。
            return item;
        }


        /// <summary>
        /// 行の挿入、削除などの表操作の自動レイアウトに参加するかどうかを判定します。
        /// </summary>
        /// <param name="eda">枝番。</param>
        /// <returns>自動レイアウトに参加する場合は true、対象外なら false。</returns>
        protected override bool IsAutoLayoutItem(int eda) {
            // Returns false for every branch number.
            return false;
        }
    }

    /// <summary>
    /// レイアウトビルダー(受注レイアウト専用)
    /// </summary>
    internal class OutputDesignBuilderJutyu : OutputDesignBuilderBase {

        internal OutputDesignBuilderJutyu(FWLayoutJutyu layout)
            : base(layout){
        }
    }

}
