/*
 * Converts the FWLayoutBase held by the builder into an OutputDesignLayout by copying its page
 * settings, items, colour, pen, row and column types into the inherited builder collections, then
 * running the base conversion. Global items are split by type: Box, SquareRectangleRule,
 * VerticalRule and YearMonthDayZeroControl go to HeaderItems, and every other type goes to
 * GlobalItems. Because the two filters are exact complements, each global item lands in exactly
 * one list. Subclasses can add internal settings through BeforeToDesignLayout, which runs after
 * all copying and before the base conversion.
 */
using System;
using System.Linq;
using TORMETO.Kon.Common.Tools.Linq;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>
    /// OutputDesignBuilderの拡張クラス
    /// </summary>
    public abstract class OutputDesignBuilderBase : OutputDesignBuilder
    {
        /// <summary>
        /// レイアウト情報
        /// </summary>
        protected FWLayoutBase FWLayout { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="layout"></param>
        public OutputDesignBuilderBase(FWLayoutBase layout)
        {
            // The layout is read later, by ToDesignLayout and LoadPageSetting; a null layout is
            // not rejected here and fails when those members dereference it.
            this.FWLayout = layout;
        }

        /// <summary>
        /// 工程間の専用レイアウトクラスから、DACTのレイアウトクラスへと変換する
        /// </summary>
        /// <returns>DACTのレイアウト</returns>
        public OutputDesignLayout ToDesignLayout()
        {
            // PageSettingProperty
            this.LoadPageSetting();

            // ヘッダ情報
            this.HeaderItems.AddRange(
                this.FWLayout.GlobalItems.Where(item =>
                    item.Type == OutputItemType.Box ||
                    item.Type == OutputItemType.SquareRectangleRule ||
                    item.Type == OutputItemType.VerticalRule ||
                    item.Type == OutputItemType.YearMonthDayZeroControl
                ));

            // ボディ部情報
            this.BodyItems.AddRange(this.FWLayout.BodyItems);

            // グローバル情報を生成
            // ヘッダ情報を省く
            this.GlobalItems.AddRange(this.FWLayout.GlobalItems.Where(item =>
                item.Type != OutputItemType.Box &&
                item.Type != OutputItemType.SquareRectangleRule &&
                item.Type != OutputItemType.VerticalRule &&
                item.Type != OutputItemType.YearMonthDayZeroControl
                ));

            // ColorType
            this.ColorTypes.AddRange(this.FWLayout.ColorTypeManager);
            // PenType
            this.PenTypes.AddRange(this.FWLayout.PenTypeManager);

            this.RowTypes.AddRange(this.FWLayout.RowTypes);

            this.ColumnTypes.AddRange(this.FWLayout.ColumnTypes);

            // 内部用の設定を追加
            this.BeforeToDesignLayout();

            // The base conversion runs only after the hook, so anything BeforeToDesignLayout adds
            // to the builder's collections is part of the result.
            OutputDesignLayout returnDesginLayout = base.ToDesignLayout();
            // The result's name comes from the layout's paper name and is assigned after the base
            // conversion has built the layout.
            returnDesginLayout.Name = this.FWLayout.PaperName;

            return returnDesginLayout;
        }

        /// <summary>
        /// DesignLayoutへの変換前に呼び出される
        /// </summary>
        protected virtual void BeforeToDesignLayout()
        {
        }

        /// <summary>
        /// ページ設定を読み込む
        /// </summary>
        private void LoadPageSetting()
        {
            // Automatic sizing is turned off and line spacing and padding are zeroed, so page
            // geometry comes only from the layout values copied below.
            this.Page.AutoSize = false;
            this.Page.AutoSizeStyle = AutoSizeStyle.None;
            this.Page.LineInterval = 0;
            this.Page.Padding.Bottom = 0;
            this.Page.Padding.Left = 0;
            this.Page.Padding.Right = 0;
            this.Page.Padding.Top = 0;
            this.Page.DetailsHeight = this.FWLayout.DetailsHeight;
            this.Page.SectionCount = this.FWLayout.SectionCount;
            this.Page.Section2Top = this.FWLayout.Section2Top;
            this.Page.Section3Top = this.FWLayout.Section3Top;
            this.Page.Section4Top = this.FWLayout.Section4Top;
            this.Page.HeaderHeight = this.FWLayout.HeaderHeight;
            this.Page.FooterHeight = this.FWLayout.FooterHeight;

            this.Page.Margin = this.FWLayout.Margin;
            this.Page.PaperSize = this.FWLayout.PaperSize;
            // The layout's DetailsCount is cast to int to give the page's fixed row count.
            this.Page.FixRowCount = (int)this.FWLayout.DetailsCount;
        }
    }
}
