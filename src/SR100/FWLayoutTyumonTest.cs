/*
 * Builds print-form layouts for this slip, adjusting some items after the base layout has loaded
 * them. The builder class only passes its layout to the base builder. The layout class changes
 * three hooks: it gives the "Summary" item a fixed-width format, places honorific-title items
 * directly to the right of a related entity's item, and turns off automatic slicing for every data
 * item.
 */
using System;
using System.Collections.Generic;
using TORMETO.OutputTools;
using TORMETO.Controls;
using TORMETO.Kon.Client.Print.ClientSide.FWLayout;
using TORMETO.Kon.Client.Print.ClientSide;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Client.Print.ClientSide.FWLayout.Entity;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format.SR100
{
    #region OutputDesignBuilderTyumon

    /// <summary>
    /// 帳票IDH専用のフォームBuilder
    /// </summary>
    class OutputDesignBuilderTyumon : TORMETO.Kon.Client.Format.Output.OutputDesignBuilderBase
    {

        #region ＊* コンストラクタ *＊

        /// <summary>
        /// OutputDesignBuilderTyumonの新しいインスタンスを初期化します。
        /// </summary>
        /// 
        /// <param name="layout">FWLayoutクラスのインスタンス。</param>
        internal OutputDesignBuilderTyumon(FWLayoutTyumon layout)
            : base(layout)
        {

        }
        #endregion
    }
    #endregion
    /// <summary>
    /// 伝票印刷のクラスです。
    /// </summary>
    public class FWLayoutTyumonTest : FWLayoutTyumon
    {
        #region コンストラクタ

        /// <summary>
        /// FWLayoutTyumonTest コンストラクタ
        /// </summary>
        /// <param name="layout"></param>
        /// <param name="beSysInfo"></param>
        /// <param name="colorMode"></param>
        public FWLayoutTyumonTest(List<BERAY> layout, BESysInfo beSysInfo, bool colorMode)
            : base(layout, beSysInfo, colorMode)
        {

        }
        #endregion

        #region 従来の印刷

        /// <summary>
        /// 得意先、商品のフォーマットを取得
        /// </summary>
        /// <param name="item"></param>
        /// <param name="condition1"></param>
        /// <returns></returns>
        protected override string GetStringFormat(TORMETO.OutputTools.OutputItem item, int condition1)
        {
            if (item.Name == "Summary" && condition1 == 0)
            {
                // 総桁数(得意先と商品分)
                short keta = SysInfo.TokuisakiKeta + 4 < SysInfo.SyohinKeta ? SysInfo.SyohinKeta : SysInfo.TokuisakiKeta;

                // The format is the width in 'X' characters inside parentheses. For example, a
                // width of 3 gives "(XXX)".
                return string.Format("({0})", new string('X', keta));
            }
            return base.GetStringFormat(item, condition1);
        }

        /// <summary>
        /// デザイン基本情報から不足情報を補う。
        /// 各帳票に固有のものがある場合はオーバーライドする。
        /// </summary>
        /// <param name="item">現在編集しているアイテム</param>
        /// <param name="ray">layoutから取得したEntity</param>
        /// <returns>自帳票の固有分の項目編集を実行後のアイテム</returns>
        internal override OutputItem LoadItemLayout(OutputItem item, BERAY ray)
        {
            // Base loading runs first, so the positions changed below start from the common layout
            // values. A null result from the base is passed on unchanged.
            item = base.LoadItemLayout(item, ray);
            if (item == null)
            {
                return null;
            }
            int[] daArray;
            if (item.Name.StartsWith("SupplierHonorificTitle"))
            {
                //得意先敬称が設定されていない場合は、テキストを取得しない。
                if (ray.ray_intg5 == 0)
                {
                    return item;
                }
                // The array and ray_eda are passed to FindTargetEntity to locate the item this
                // title is placed next to.
                daArray = new int[] { -1, -7, -8, -9 };
            }
            else if (item.Name.StartsWith("DirectHonorificTitle"))
            {
                //得意先敬称が設定されていない場合は、テキストを取得しない。
                if (ray.ray_intg5 == 0)
                {
                    return item;
                }

                daArray = new int[] { -1, -7, -8, -9 };
            }
            else
            {
                return item;
            }

            BERAY targetRay = DesignUtility.FindTargetEntity(ray.ray_eda, daArray, Layout, ModuleType);
            if (targetRay == null)
            {
                // If no related entity or layout is found, the title item is dropped by returning
                // null rather than left at its base position.
                return null;
            }
            OutputItem target = LoadItemLayout(targetRay);
            if (target == null)
            {
                return null;
            }

            item.Top = target.Top;
            // Top, Left and Width are numeric strings, so float.Parse fails on any text that is
            // not a number.
            item.Left = (float.Parse(target.Left) + float.Parse(target.Width)).ToString();
            //1桁分増やしておく
            float padding = OutputUtilityEx.ToSafeFloat(float.Parse(item.Width) / item.DisplayDigits);
            item.Width = (float.Parse(item.Width) + padding).ToString();
            item.DisplayDigits ++;
            // それ以降の項目の表示位置調整 : 不要

            return item;
        }

        /// <summary>
        /// 指定したDAはスライスの対象外とする。但し、ユーザーからの設定があるものは上書きする。
        /// </summary>
        /// <param name="eda">データアイテムの番号</param>
        /// <returns>スライスの対象外とする場合false、対象とする場合true</returns>
        protected override bool IsAutoLayoutItem(int eda)
        {
            //すべて個別調整
            return false;
        }

        #endregion
    }
}
