/*
 * Supplies the payment-document variant of the format designer: item counts per section, rules for
 * which detail items are enabled by detail class and ordering style, a main form that plugs
 * payment-specific factories into the shared base form, and a text item class with extra payment
 * settings. MainForm builds FormatItemTextShiharai objects either from a revision number, for a
 * new item, or from a stored BERAY record. For a new slip consumption-tax item it also copies the
 * tax display method from the first stored matching record. Each text item classifies itself as
 * header, mirror, detail or fixed text from RevNo and Order, and that class drives which settings
 * are enabled, how hit testing works and whether a title record is used. SetEntityData and
 * GetEntityData must stay symmetric, each setting going to and from the same ray_intg field.
 */
namespace TORMETO.Kon.Client.Format.SR200
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing;
    using TORMETO.BaseFramework;
    using TORMETO.Kon.BusinessEntity;
    using TORMETO.Kon.ClTools;
    using TORMETO.Kon.Client.Format.Output;
    using TORMETO.Kon.Client.Format.Properties;

    /// <summary>
    /// Item counts for each section of the payment layout: header, mirror, and the payment,
    /// stocking and total groups of the detail part.
    /// </summary>
    internal class ShiharaiItemCount
    {
        // ヘッダー部：19項目＋5年(日付)＋5月(日付)
        public const int Header = 29;

        // 鏡部：10項目
        public const int Mirror = 10;

        // 明細部：支払
        public const int DetailPayment = 9;

        // 明細部：仕入
        public const int DetailStocking = 40;

        // 明細部：合計
        public const int DetailTotal = 7;
    }

    /// <summary>
    /// 支払書機能固有のロジックをまとめるクラス
    /// </summary>
    static class ShiharaiItems
    {
        /// <summary>
        /// 支払書の明細項目の情報
        /// </summary>
        static readonly ShiharaiItemDetail[] AllDetailItems = ((IEnumerable<ShiharaiItemDetail>)Enum.GetValues(typeof(ShiharaiItemDetail))).ToArray();
        /// <summary>
        /// Detail items that stay enabled when the page style is per-slip (Denpyou);
        /// GetEnableRevNo(Style) returns only these for that style. AllDetailItems is built from
        /// every ShiharaiItemDetail value, so a new enum member is enabled automatically for the
        /// other classes and styles but must be added here to be enabled in per-slip style.
        /// </summary>
        static readonly ShiharaiItemDetail[] DenpyoStyleDetailItem = new[] {
                // 伝票
                ShiharaiItemDetail.Date1,
                ShiharaiItemDetail.Date2,
                ShiharaiItemDetail.Date3,
                ShiharaiItemDetail.ShiharaiDenpyouNo,
                ShiharaiItemDetail.Kind,
                ShiharaiItemDetail.TegataKijitsu,
                ShiharaiItemDetail.TegataNo,
                ShiharaiItemDetail.Price,
                ShiharaiItemDetail.ShiharaiTekiyou,
                ShiharaiItemDetail.Seisanbi1,
                ShiharaiItemDetail.Seisanbi2,
                ShiharaiItemDetail.Seisanbi3,
                ShiharaiItemDetail.ShiireDenpyouNo,
                ShiharaiItemDetail.ShiireTekiyou,
                ShiharaiItemDetail.DenpyouTotal,
                ShiharaiItemDetail.DenpyouShouhizei,
                ShiharaiItemDetail.DenpyouNoSub,
                ShiharaiItemDetail.NyukaName,
                ShiharaiItemDetail.NyukaTotal,
                ShiharaiItemDetail.Total1,
                ShiharaiItemDetail.Total2,
                ShiharaiItemDetail.Total3,
                ShiharaiItemDetail.Total4,
                ShiharaiItemDetail.ZeiUchiwake,
            };

        /// <summary>
        /// 支払書の出力種類に対して、明細項目が有効かどうかをチェックします。
        /// </summary>
        /// <param name="detailClass">明細区分</param>
        /// <param name="style">明細順序</param>
        /// <param name="revNo">明細項目のリビジョン番号</param>
        public static bool GetEnable(DetailClass detailClass, Style style, int revNo)
        {
            // An item is enabled only if its revision number is in both sets, the one allowed by
            // the detail class and the one allowed by the style. For example, NyukaName under
            // DetailClass.Date is missing from the class set, so the result is false even with
            // Style.Hinmei. A revNo that matches no ShiharaiItemDetail value is in neither set and
            // gives false.
            return GetEnableRevNo(detailClass).Intersect(GetEnableRevNo(style)).Contains(revNo);
        }

        /// <summary>
        /// 明細区分の指定による明細項目のリビジョン番号
        /// </summary>
        /// <param name="detailClass">明細区分</param>
        static IEnumerable<int> GetEnableRevNo(DetailClass detailClass)
        {
            // Returns the detail items' enum values as ints so they can be compared directly with
            // revision numbers.
            switch (detailClass)
            {
                case DetailClass.Partner:
                    // 全ての明細項目が有効
                    return AllDetailItems.Cast<int>();
                case DetailClass.Date:
                    // 入荷名と入荷日合計が無効
                    return AllDetailItems.Where(target => target != ShiharaiItemDetail.NyukaName && target != ShiharaiItemDetail.NyukaTotal)
                        .Cast<int>();
                // Any other DetailClass throws at once, because the switch runs when the method is
                // called rather than when the result is enumerated, so a new class needs a case
                // here.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 支払書の出力順序の指定による明細項目のリビジョン番号
        /// </summary>
        /// <param name="style">明細順序</param>
        static IEnumerable<int> GetEnableRevNo(Style style)
        {
            // Hinmei and Total allow every detail item; only Denpyou narrows the set.
            switch (style)
            {
                case Style.Hinmei:
                    // 全ての明細項目が有効
                    return AllDetailItems.Cast<int>();
                case Style.Denpyou:
                    // 伝票単位の明細項目のみ有効
                    return DenpyoStyleDetailItem.Cast<int>();
                case Style.Total:
                    // 全ての明細項目が有効
                    return AllDetailItems.Cast<int>();
                // An unknown style throws immediately, before Intersect in GetEnable is ever
                // evaluated.
                default:
                    throw new NotImplementedException();
            }
        }
    }

    /// <summary>
    /// フォーマットメイン画面クラス
    /// </summary>
    public class MainForm : FormatFormBase
    {
        /// <summary>
        /// Identifies this designer form as the SR200 format to the shared base form.
        /// </summary>
        internal override FormatType Type { get { return FormatType.SR200; } }

        /// <summary>
        /// Disposeメソッドがアクセスするリソースが含まれるコンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public MainForm()
        {
            // InitializeComponent creates the components container that Dispose later releases.
            this.InitializeComponent();

            //コンポーネント初期化の直後に書く
            this.EditItemMiddle.Text = "鏡部(&M)";
            // The base form's middle and bottom edit menu items are relabelled with the payment
            // sections' names, mirror part and detail part, with M and E as access keys.
            this.EditItemBottom.Text = "明細部(&E)";
        }

        /// <summary>
        /// Supplies payment-specific page settings with default values for a new layout.
        /// </summary>
        protected override PageSettingsBase CreatePageSettings()
        {
            return new PageSettingsShiharai();
        }

        /// <summary>
        /// Supplies payment-specific page settings restored from a stored BERAY record.
        /// </summary>
        protected override PageSettingsBase CreatePageSettings(BERAY beRay)
        {
            return new PageSettingsShiharai(beRay);
        }

        protected override PageSettingDialog CreatePageSettingDialog(PageSettingsBase pageSettings, List<FormatItemBase> items)
        {
            // The `as` cast passes null to the dialog if pageSettings is not a
            // PageSettingsShiharai.
            return new PageSettingDialogShiharai(this.m_Controller, pageSettings as PageSettingsShiharai, items);
        }

        /// <summary>
        /// Path for a newly placed item: build it from the revision number, then apply any stored
        /// consumption-tax display method.
        /// </summary>
        protected override FormatItemTextBase CreateFormatItemText(int revNo)
        {
            // Editメソッド内でNew演算子が呼ばれます
            var ret = new FormatItemTextShiharai(this.m_Controller, revNo);
            this.EditDenpyoSyohizei(revNo, ret);

            return ret;
        }
        /// <summary>
        /// Acts only when revNo is the slip consumption-tax revision number N or N+400, N+700 or
        /// N+1000. It searches the stored entities with ray_flid 2 and ray_eda at any of those same
        /// four values, takes the first match in GetEntities order, and copies its ray_intg29 into
        /// the new item. The effect is that a new copy of this item inherits the display method
        /// already saved for it. With no match, the item keeps the value set by its constructor.
        /// </summary>
        private void EditDenpyoSyohizei(int revNo, FormatItemTextShiharai textShiharai)
        {
            var denpyoSyohizeiRevNo = (int)ShiharaiItemDetail.DenpyouShouhizei;
            if (revNo != denpyoSyohizeiRevNo && revNo != denpyoSyohizeiRevNo + 400 &&
                revNo != denpyoSyohizeiRevNo + 700 && revNo != denpyoSyohizeiRevNo + 1000)
            {
                return;
            }

            // 項目位置
            var eda = denpyoSyohizeiRevNo;
            // 対象データを取得
            var filterdItems = this.m_Controller.GetEntities().Where(item => item.ray_flid == 2).Where(item => item.ray_eda == eda || item.ray_eda == eda + 400 || item.ray_eda == eda + 700 || item.ray_eda == eda + 1000);
            var dataBase = filterdItems.FirstOrDefault();
            if (dataBase == null)
            {
                return;
            }

            // This overrides the Kahu value that the FormatItemTextShiharai constructor may have
            // set.
            textShiharai.SyohizeiHyojiHoho = (SyohizeiHyojiHoho)dataBase.ray_intg29;
        }

        /// <summary>
        /// Unlike the revision-number overload, no stored tax display method is looked up here.
        /// </summary>
        internal override FormatItemTextBase CreateFormatItemText(BERAY beRay)
        {
            // FormatForm.SetFormatItemsメソッド内でNew演算子が呼ばれます
            return new FormatItemTextShiharai(this.m_Controller, beRay);
        }

        internal override DesignLayoutFactoryBase CreateDesignLayoutFactory()
        {
            // Supplies the payment-specific layout factory to the base form.
            return new DesignLayoutFactoryShiharai();
        }

        /// <summary>
        /// Adds one toolbar button each for the header, mirror, detail and fixed-text item types,
        /// each button tied to its SelectItemType and icon.
        /// </summary>
        protected override void InitToolStripButton()
        {
            var toolStripButtonTop = this.CreateToolStripButton("ヘッダー", SelectItemType.Top, Resources.Design_ヘッダー);
            var toolStripButtonMiddle = this.CreateToolStripButton("鏡部", SelectItemType.Middle, Resources.Design_明細);
            var toolStripButtonBottom = this.CreateToolStripButton("明細", SelectItemType.Bottom, Resources.Design_合計);
            var toolStripButtonFixText = this.CreateToolStripButton("固定印字", SelectItemType.FixText, Resources.Edit_文字列);

            // Inserting at 2, 3, 4 and 5 in this order puts the four buttons side by side, after
            // the first two existing toolbar items.
            this.ToolStripMain.Items.Insert(2, toolStripButtonTop);
            this.ToolStripMain.Items.Insert(3, toolStripButtonMiddle);
            this.ToolStripMain.Items.Insert(4, toolStripButtonBottom);
            this.ToolStripMain.Items.Insert(5, toolStripButtonFixText);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormatFormShiharai";
        }

        #endregion
    }

    /// <summary>
    /// Text item on the payment format. It adds per-page print flags, eight totalize conditions, a
    /// print row and a consumption-tax display method to the base item, and persists them in BERAY
    /// integer fields.
    /// </summary>
    public class FormatItemTextShiharai : FormatItemTextBase
    {
        /// <summary>
        /// 消費税の表示方法
        /// </summary>
        public SyohizeiHyojiHoho SyohizeiHyojiHoho { get; set; }

        /// <summary>
        /// Row within the stocking detail lines where the item prints; the value is clamped to the
        /// valid row range only when it is saved in GetEntityData.
        /// </summary>
        int m_PrintRow;
        /// <summary>
        /// Eight totalize flags, all true by default. Indexes 0 to 6 persist in ray_intg19 to
        /// ray_intg25 and index 7 in ray_intg30, so the code relies on the list having exactly
        /// these eight entries.
        /// </summary>
        List<bool> m_TotalizeConditionCollection = new List<bool>(8) { true, true, true, true, true, true, true, true };

        public FormatItemTextShiharai(Controller controller, int revNo) : base(controller, revNo)
        {
            // New items with revision 242 or 282 to 285 start with the Kahu tax display method.
            if (this.IsZeiritsuBetsuGyo())
            {
                this.SyohizeiHyojiHoho = SyohizeiHyojiHoho.Kahu;
            }

            // Revisions 282 to 285 also start with the first totalize condition switched off.
            if (this.IsShireGokei())
            {
                this.TotalizeConditionCollection[0] = false;
            }
        }

        public FormatItemTextShiharai(Controller controller, BERAY beRay) : base(controller, beRay)
        {
        }

        private bool IsZeiritsuBetsuGyo()
        {
            var rev = this.GetItemRevNo();
            var revList = new List<int>()
                {
                    242,
                    282,
                    283,
                    284,
                    285,
                };

            // The list is rebuilt on every call; membership is checked against the value from
            // GetItemRevNo.
            return revList.Contains(rev);
        }

        private bool IsShireGokei()
        {
            var rev = this.GetItemRevNo();
            var revList = new List<int>()
                {
                    282,
                    283,
                    284,
                    285,
                };

            // A subset of the IsZeiritsuBetsuGyo list, without 242.
            return revList.Contains(rev);
        }

        protected override void SetEntityData(BERAY beRay)
        {
            // The base fields load first; the payment-specific fields below then overlay them.
            base.SetEntityData(beRay);
            // A print-page flag is true only when stored as -1; 0 or any other value reads as
            // false, matching how GetEntityData writes -1 or 0.
            this.PrintPage[0] = beRay.ray_intg15 == -1;
            this.PrintPage[1] = beRay.ray_intg16 == -1;
            this.PrintPage[2] = beRay.ray_intg17 == -1;
            this.PrintPage[3] = beRay.ray_intg18 == -1;
            
            // Totalize flags are true only when stored as 1. For example, ray_intg19 = 1 gives
            // true for index 0, while 0 or -1 gives false. Existing list entries are overwritten
            // in place, so the list must already hold eight elements.
            this.TotalizeConditionCollection[0] = beRay.ray_intg19 == 1;
            this.TotalizeConditionCollection[1] = beRay.ray_intg20 == 1;
            this.TotalizeConditionCollection[2] = beRay.ray_intg21 == 1;
            this.TotalizeConditionCollection[3] = beRay.ray_intg22 == 1;
            this.TotalizeConditionCollection[4] = beRay.ray_intg23 == 1;
            this.TotalizeConditionCollection[5] = beRay.ray_intg24 == 1;
            this.TotalizeConditionCollection[6] = beRay.ray_intg25 == 1;
            this.TotalizeConditionCollection[7] = beRay.ray_intg30 == 1;

            // PrintRow is loaded as stored, without clamping.
            this.PrintRow = beRay.ray_intg28;
            // The raw integer is cast straight to the enum.
            this.SyohizeiHyojiHoho = (SyohizeiHyojiHoho)beRay.ray_intg29;

            //設定画面から編集できない項目
            //年号表示の場合(23)のみ、DispNengoではなくTextプロパティの値がフォーマットに表示している
            if (this.GetItemRevNo() == 23)
            {
                // Runs last so that the drawn text reflects every field loaded above.
                this.Text = ItemTools.GetDrawText(this);
            }
        }

        public override BERAY GetEntityData()
        {
            // Starts from the base record and overwrites only the payment-specific fields.
            var ret = base.GetEntityData();

            //設定画面から編集できない項目
            //セキュリティ番号は元データに保存されている値が印字されている
            if (this.GetItemRevNo() == 204)
            {
                // For revision 204, the saved digit count is DrawDigit, which for this revision is
                // the length of the stored text.
                ret.ray_intg2 = (short)this.DrawDigit;
            }

            // Writes -1 for true and 0 for false, which SetEntityData reads back by comparing with
            // -1.
            ret.ray_intg15 = (short)(this.PrintPage[0] ? -1 : 0);
            ret.ray_intg16 = (short)(this.PrintPage[1] ? -1 : 0);
            ret.ray_intg17 = (short)(this.PrintPage[2] ? -1 : 0);
            ret.ray_intg18 = (short)(this.PrintPage[3] ? -1 : 0);
            // Writes 1 for true and 0 for false, read back by comparing with 1; index 7 goes to
            // ray_intg30, not ray_intg26.
            ret.ray_intg19 = (short)(this.TotalizeConditionCollection[0] ? 1 : 0);
            ret.ray_intg20 = (short)(this.TotalizeConditionCollection[1] ? 1 : 0);
            ret.ray_intg21 = (short)(this.TotalizeConditionCollection[2] ? 1 : 0);
            ret.ray_intg22 = (short)(this.TotalizeConditionCollection[3] ? 1 : 0);
            ret.ray_intg23 = (short)(this.TotalizeConditionCollection[4] ? 1 : 0);
            ret.ray_intg24 = (short)(this.TotalizeConditionCollection[5] ? 1 : 0);
            ret.ray_intg25 = (short)(this.TotalizeConditionCollection[6] ? 1 : 0);
            ret.ray_intg30 = (short)(this.TotalizeConditionCollection[7] ? 1 : 0);
            
            // Clamps the row to 0 through DetailRowCountInStockData - 1 and requires
            // ModifiedPaperSettings to be a PageSettingsShiharai. For example, with 3 rows,
            // PrintRow 5 gives min(5, 2) = 2, and PrintRow -1 gives max(-1, 0) = 0. With 0 rows
            // the upper bound is -1, and Math.Max lifts the result to 0.
            ret.ray_intg28 = (short)Math.Max(Math.Min(this.PrintRow, (this.Controller.ModifiedPaperSettings as PageSettingsShiharai).DetailRowCountInStockData - 1), 0);
            ret.ray_intg29 = (short)this.SyohizeiHyojiHoho;

            return ret;
        }

        internal override int DrawDigit
        {
            get
            {
                //セキュリティ番号は元データに保存されている値が印字されている
                if (this.GetItemRevNo() == 204)
                {
                    // For revision 204, the width follows the length of the stored text rather
                    // than a configured digit count.
                    return StringTool.GetStringLength(m_Text);
                }
                
                return base.DrawDigit;
            }
        }

        /// <summary>
        /// 集計条件
        /// </summary>
        public List<bool> TotalizeConditionCollection
        {
            // Returns the list itself, so callers that change entries change this item's state.
            get { return this.m_TotalizeConditionCollection; }
            // Replaces the whole list; the save and load code above expects the new list to hold
            // eight entries.
            set { this.m_TotalizeConditionCollection = value; }
        }

        /// <summary>
        /// True only for the listed mirror total items and the detail total items; header and
        /// fixed-text items always give false.
        /// </summary>
        public bool TotalizeConditionCollectionEnabled
        {
            get
            {
                if (this.ItemType == ShiharaiItemType.Mirror)
                {
                    // The revision number is read as a ShiharaiItemMirror value only inside the
                    // mirror branch, and as a ShiharaiItemDetail value only inside the detail
                    // branch below.
                    switch ((ShiharaiItemMirror)this.GetItemRevNo())
                    {
                        case ShiharaiItemMirror.Shiharai1:
                        case ShiharaiItemMirror.Shiharai2:
                        case ShiharaiItemMirror.Shiire1:
                        case ShiharaiItemMirror.Shiire2:
                        case ShiharaiItemMirror.Shouhizei1:
                        case ShiharaiItemMirror.Shouhizei2:
                        case ShiharaiItemMirror.Touzan:
                            return true;
                    }
                }
                else if (this.ItemType == ShiharaiItemType.Detail)
                {
                    switch ((ShiharaiItemDetail)this.GetItemRevNo())
                    {
                        case ShiharaiItemDetail.DenpyouTotal:
                        case ShiharaiItemDetail.NyukaTotal:
                        case ShiharaiItemDetail.Total1:
                        case ShiharaiItemDetail.Total2:
                        case ShiharaiItemDetail.Total3:
                        case ShiharaiItemDetail.Total4:
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Totals 1 to 4 always allow this setting; the slip consumption-tax item allows it only
        /// while the edited page style is Hinmei.
        /// </summary>
        public bool InjiNaiyoEnabled
        {
            get
            {
                if (this.ItemType == ShiharaiItemType.Detail)
                {
                    var rev = (ShiharaiItemDetail)this.GetItemRevNo();
                    if (rev == ShiharaiItemDetail.Total1
                        || rev == ShiharaiItemDetail.Total2
                        || rev == ShiharaiItemDetail.Total3
                        || rev == ShiharaiItemDetail.Total4)
                    {
                        return true;
                    }
                    else if (rev == ShiharaiItemDetail.DenpyouShouhizei && this.Controller.ModifiedPaperSettings.PageStyle == Style.Hinmei)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Applies the same condition as the second branch of InjiNaiyoEnabled, without the totals.
        /// </summary>
        public bool IsDenpyoSyohizei
        {
            get
            {
                if (this.ItemType == ShiharaiItemType.Detail)
                {
                    var rev = (ShiharaiItemDetail)this.GetItemRevNo();
                    return rev == ShiharaiItemDetail.DenpyouShouhizei && this.Controller.ModifiedPaperSettings.PageStyle == Style.Hinmei;
                }

                return false;
            }
        }

        /// <summary>
        /// Non-detail items are always enabled. Under the Date class only NyukaName and NyukaTotal
        /// are disabled, the same items that ShiharaiItems excludes for that class.
        /// </summary>
        public bool GetEnabled(DetailClass detailClass)
        {
            if (this.ItemType != ShiharaiItemType.Detail)
            {
                return true;
            }
            if (detailClass == DetailClass.Date)
            {
                var rev = (ShiharaiItemDetail)this.GetItemRevNo();
                if (rev == ShiharaiItemDetail.NyukaName
                    || rev == ShiharaiItemDetail.NyukaTotal)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Non-detail items are always enabled. Per-slip style disables the per-product line items
        /// listed below, while slip-level items stay enabled. Total style disables every detail
        /// item, and Hinmei enables all of them.
        /// </summary>
        public bool GetEnabled(Style style)
        {
            if (this.ItemType != ShiharaiItemType.Detail)
            {
                return true;
            }
            if (style == Style.Denpyou)
            {
                var rev = (ShiharaiItemDetail)this.GetItemRevNo();
                switch (rev)
                {
                    case ShiharaiItemDetail.ProductCode:
                    case ShiharaiItemDetail.ProductName:
                    case ShiharaiItemDetail.SerialNumber:
                    case ShiharaiItemDetail.Color:
                    case ShiharaiItemDetail.Size:
                    case ShiharaiItemDetail.Irisuu:
                    case ShiharaiItemDetail.HakoSuu:
                    case ShiharaiItemDetail.Amount:
                    case ShiharaiItemDetail.Unit:
                    case ShiharaiItemDetail.UnitPrice:
                    case ShiharaiItemDetail.ShiirePrice:
                    case ShiharaiItemDetail.Remark:
                    case ShiharaiItemDetail.Zeiku:
                    case ShiharaiItemDetail.ZeikomiKu:
                    case ShiharaiItemDetail.MeisaiSotozei:
                    case ShiharaiItemDetail.MeisaiUchizei:
                    case ShiharaiItemDetail.Product1:
                    case ShiharaiItemDetail.Product2:
                    case ShiharaiItemDetail.Product3:
                    case ShiharaiItemDetail.Stocks1:
                    case ShiharaiItemDetail.Stocks2:
                    case ShiharaiItemDetail.Stocks3:
                    case ShiharaiItemDetail.ProductCode2:
                    case ShiharaiItemDetail.ProductCode3:
                    case ShiharaiItemDetail.Zeiritsu:
                    case ShiharaiItemDetail.ProductName2:
                    case ShiharaiItemDetail.TaniKubun:
                    case ShiharaiItemDetail.TaniKubun1Amount:
                    case ShiharaiItemDetail.TaniKubun1Unit:
                    case ShiharaiItemDetail.TaniComment:
                    case ShiharaiItemDetail.LotNo:
                    case ShiharaiItemDetail.LotYukoKigen:
                        return false;
                }
            }
            else if (style == Style.Total)
            {
                // Under Total style every detail item is disabled, whatever its revision number.
                return false;
            }
            return true;
        }

        public bool GetEnabled()
        {
            // Both checks use the current edited page settings. For example, NyukaName under
            // Hinmei with the Date class passes the style check but fails the class check, so the
            // result is false.
            return this.GetEnabled(this.Controller.ModifiedPaperSettings.PageStyle) && this.GetEnabled(this.Controller.ModifiedPaperSettings.DetailClassType);
        }

        public int PrintRow
        {
            get { return this.m_PrintRow; }
            set { this.m_PrintRow = value; }
        }

        /// <summary>
        /// True only for detail items that print per stocking line, the ones whose row position
        /// PrintRow can choose.
        /// </summary>
        public bool PrintRowEnabled
        {
            get
            {
                if (this.ItemType == ShiharaiItemType.Detail)
                {
                    switch ((ShiharaiItemDetail)this.GetItemRevNo())
                    {
                        case ShiharaiItemDetail.Seisanbi1:
                        case ShiharaiItemDetail.Seisanbi2:
                        case ShiharaiItemDetail.Seisanbi3:
                        case ShiharaiItemDetail.ShiireDenpyouNo:
                        case ShiharaiItemDetail.ProductCode:
                        case ShiharaiItemDetail.ProductName:
                        case ShiharaiItemDetail.SerialNumber:
                        case ShiharaiItemDetail.Color:
                        case ShiharaiItemDetail.Size:
                        case ShiharaiItemDetail.Irisuu:
                        case ShiharaiItemDetail.HakoSuu:
                        case ShiharaiItemDetail.Amount:
                        case ShiharaiItemDetail.Unit:
                        case ShiharaiItemDetail.UnitPrice:
                        case ShiharaiItemDetail.ShiirePrice:
                        case ShiharaiItemDetail.Remark:
                        case ShiharaiItemDetail.Zeiku:
                        case ShiharaiItemDetail.ZeikomiKu:
                        case ShiharaiItemDetail.MeisaiSotozei:
                        case ShiharaiItemDetail.MeisaiUchizei:
                        case ShiharaiItemDetail.Product1:
                        case ShiharaiItemDetail.Product2:
                        case ShiharaiItemDetail.Product3:
                        case ShiharaiItemDetail.Stocks1:
                        case ShiharaiItemDetail.Stocks2:
                        case ShiharaiItemDetail.Stocks3:
                        case ShiharaiItemDetail.DenpyouNoSub:
                        case ShiharaiItemDetail.ProductCode2:
                        case ShiharaiItemDetail.ProductCode3:
                        case ShiharaiItemDetail.Zeiritsu:
                        case ShiharaiItemDetail.ProductName2:
                        case ShiharaiItemDetail.TaniKubun:
                        case ShiharaiItemDetail.TaniKubun1Amount:
                        case ShiharaiItemDetail.TaniKubun1Unit:
                        case ShiharaiItemDetail.TaniComment:
                        case ShiharaiItemDetail.LotNo:
                        case ShiharaiItemDetail.LotYukoKigen:
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Detail items that carry a separate title record; IsControlRange uses this to widen the
        /// hit area to include the title.
        /// </summary>
        internal bool HasHeadTitle()
        {
            if (this.ItemType == ShiharaiItemType.Detail)
            {
                switch ((ShiharaiItemDetail)this.GetItemRevNo())
                {
                    case ShiharaiItemDetail.DenpyouShouhizei:
                    case ShiharaiItemDetail.NyukaTotal:
                    case ShiharaiItemDetail.Total1:
                    case ShiharaiItemDetail.Total2:
                    case ShiharaiItemDetail.Total3:
                    case ShiharaiItemDetail.Total4:
                        return true;
                }
            }
            return false;
        }

        public ShiharaiItemType ItemType
        {
            get
            {
                // Fixed text is detected first, so RevNo 300 to 399 never reaches the offset
                // arithmetic below.
                if (this.RevNo >= 300 && this.RevNo < 400)
                {
                    return ShiharaiItemType.FixText;
                }
                int _RevNo;
                if (this.RevNo >= 0 && this.RevNo < 300)
                {
                    _RevNo = this.RevNo;
                }
                else
                {
                    // Revision numbers outside 0 to 399 are shifted back into the base range by
                    // 100 plus 300 for each Order step after the first. For example, RevNo 520
                    // with Order 2 gives 520 - 100 - 300 = 120, a mirror item, and RevNo 420 with
                    // Order 2 gives 20, a header item.
                    _RevNo = this.RevNo - 100 - (this.Order - 1) * 300;
                }
                if (_RevNo >= 0 && _RevNo < 100)
                {
                    return ShiharaiItemType.Header;
                }
                if (_RevNo >= 100 && _RevNo < 200)
                {
                    return ShiharaiItemType.Mirror;
                }
                // Every remaining value falls through here, including values above 299 after the
                // shift, so such items count as detail items.
                return ShiharaiItemType.Detail;
            }
        }

        /// <summary>
        /// Mirror and fixed-text items never use a title record. In the header only revision 23
        /// does, and in the detail part Kind plus the HasHeadTitle items do.
        /// </summary>
        public override bool UseTitleRecord
        {
            get
            {
                switch (this.ItemType)
                {
                    case ShiharaiItemType.Header:
                        //設定画面から編集できない項目
                        //年号フォーマット(23)のみ、タイトルレコードを使用する
                        return this.GetItemRevNo() == 23;
                    case ShiharaiItemType.Detail:
                        switch ((ShiharaiItemDetail)this.GetItemRevNo())
                        {
                            case ShiharaiItemDetail.Kind:
                            case ShiharaiItemDetail.DenpyouShouhizei:
                            case ShiharaiItemDetail.NyukaTotal:
                            case ShiharaiItemDetail.Total1:
                            case ShiharaiItemDetail.Total2:
                            case ShiharaiItemDetail.Total3:
                            case ShiharaiItemDetail.Total4:
                                return true;
                        }
                        // Detail revisions not listed fall out of the inner switch and give false.
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// 読取枠に含まれる場合は、true。
        /// </summary>
        public override bool IsDetailItem
        {
            get { return this.ItemType == ShiharaiItemType.Detail; }
        }

        public override bool IsControlRange(Point p)
        {
            // For head-title items the hit area is the item's own area joined with a rectangle for
            // its title, so clicking either part selects the item.
            if (this.HasHeadTitle())
            {
                var titleRecord = ItemTools.TitleRecord.Shiharai.GetTitleRecord(this);
                if (titleRecord == null)
                {
                    // With no title record found, the item is hit-tested like any other.
                    return base.IsControlRange(p);
                }

                var titleContains = false;
                using (var g = this.Controller.PaperGraphics)
                {
                    // The title rectangle is as wide as the title text, as tall as the item,
                    // starts at the title's print X position converted to pixels, and shares the
                    // item's Y.
                    var paperWidth = ItemTools.GetTextItemWidth(g, this, StringTool.GetStringWidth(titleRecord.Text));
                    var paperHeight = ItemTools.GetTextItemHeight(g, this);
                    var paperStartX = this.Controller.GetPixelsLocationX(titleRecord.PrintLocationX);
                    var paperRec = new Rectangle(paperStartX, this.StartPoint.Y, paperWidth, paperHeight);
                    // Widens the rectangle by one pixel on each side, two pixels in total per
                    // dimension.
                    paperRec.Inflate(1, 1);
                    titleContains = paperRec.Contains(p);
                }
                return base.IsControlRange(p) | titleContains;
            }


            // A tax breakdown item covers several rows, so its hit area is the row height times
            // the row count. For example, h = 20 and rowCount = 3 give a rectangle 60 pixels tall.
            // The base hit test is not consulted for this case.
            if (ItemTools.IsZeiUchiwake(this))
            {
                var w = this.Controller.GetTextItemWidth(this);
                var h = this.Controller.GetTextItemHeight(this);
                var rowCount = ItemTools.GetRowCount(this);
                var rec = new Rectangle(this.StartPoint, new Size(w, h * rowCount));
                return rec.Contains(p);
            }

            return base.IsControlRange(p);
        }

        public override object Clone()
        {
            // Built through the revision-number constructor, so its defaults for revisions 242 and
            // 282 to 285 run first. The initializer and the loop below then overwrite them with
            // this item's values. MainForm.EditDenpyoSyohizei is not run on clones.
            var text = new FormatItemTextShiharai(this.Controller, this.RevNo)
            {
                CharInterval = this.CharInterval,
                DateStyle = this.DateStyle,
                DecimalPlace = this.DecimalPlace,
                Digit = this.Digit,
                Fill = this.Fill,
                FillColor = this.FillColor,
                FontName = this.FontName,
                FontSize = this.FontSize,
                FontStyle = this.FontStyle,
                FormatString = this.FormatString,
                HatchColor = this.HatchColor,
                HatchItemStyle = this.HatchItemStyle,
                PenColor = this.PenColor,
                PrintCondition1 = this.PrintCondition1,
                PrintCondition2 = this.PrintCondition2,
                PrintCondition3 = this.PrintCondition3,
                PrintCondition4 = this.PrintCondition4,
                PrintCondition5 = this.PrintCondition5,
                PrintDecimal = this.PrintDecimal,
                PrintPage = this.PrintPage,
                PrintZero = this.PrintZero,
                StartPointX = this.StartPointX,
                StartPointY = this.StartPointY,
                PrintRow = this.PrintRow,
                Koyomi = this.Koyomi,
                DispNengo = this.DispNengo,
                Text = this.Text,
                SyohizeiHyojiHoho = this.SyohizeiHyojiHoho,
            };

            // Copies flag by flag into the clone's own eight-entry list, so later edits to either
            // item's totalize conditions do not affect the other.
            for (int i = 0; i < this.TotalizeConditionCollection.Count; i++)
            {
                text.TotalizeConditionCollection[i] = this.TotalizeConditionCollection[i];
            }

            return text;
        }
    }
}
