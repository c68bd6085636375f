/*
 * Text item on a barcode label format. Its constructors and the entity get and set methods pass
 * straight to FormatItemTextBase. Clone builds a new instance from Controller and RevNo and then
 * copies the editable properties one by one. The remaining properties classify the item by its
 * RevNo number.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TORMETO.Kon.BusinessEntity;
using TORMETO.UITools;
using TORMETO.Controls;

namespace TORMETO.Kon.Client.Format.C1B00
{
    /// <summary>バーコードのフォーマットで使用する文字項目のフォーマットクラスです。</summary>
    public class FormatItemTextBarCode : FormatItemTextBase
    {
        #region 構築・初期化
        /// <summary>コンストラクタです。</summary>
        /// <param name="controller">コントローラ</param>
        public FormatItemTextBarCode(Controller controller, int revNo)
            : base(controller, revNo)
        {
        }

        /// <summary>コンストラクタです。</summary>
        /// <param name="controller">コントローラ</param>
        /// <param name="beRay">明細情報ビジネスエンティティ</param>
        public FormatItemTextBarCode(Controller controller, BERAY beRay)
            : base(controller, beRay)
        {
        }
        #endregion

        #region 明細データビジネスエンティティ取得・設定
        /// <summary>明細情報ビジネスエンティティ取得</summary>
        /// <returns>明細情報ビジネスエンティティ</returns>
        public override BERAY GetEntityData()
        {
            return base.GetEntityData();
        }

        /// <summary>明細情報ビジネスエンティティ設定</summary>
        /// <param name="beRay">明細情報ビジネスエンティティ</param>
        protected override void SetEntityData(BERAY beRay)
        {
            base.SetEntityData(beRay);
        }
        #endregion


        #region ディープ・コピー(クローン)
        /// <summary>自分自身のディープコピーを返します。</summary>
        /// <returns>ディープコピー</returns>
        public override object Clone()
        {
            // Properties not assigned below keep whatever the (controller, revNo) constructor
            // gives them. A new property must be added here, or edits made on a clone will lose
            // it.
            FormatItemTextBarCode clone = new FormatItemTextBarCode(this.Controller, this.RevNo);
            clone.CharInterval = this.CharInterval;
            clone.DateStyle = this.DateStyle;
            clone.DecimalPlace = this.DecimalPlace;
            clone.Digit = this.Digit;
            clone.Fill = this.Fill;
            clone.FillColor = this.FillColor;
            clone.FontName = this.FontName;
            clone.FontSize = this.FontSize;
            clone.FontStyle = this.FontStyle;
            clone.FormatString = this.FormatString;
            clone.HatchColor = this.HatchColor;
            clone.HatchItemStyle = this.HatchItemStyle;
            clone.PenColor = this.PenColor;
            clone.PrintCondition1 = this.PrintCondition1;
            clone.PrintCondition2 = this.PrintCondition2;
            clone.PrintCondition3 = this.PrintCondition3;
            clone.PrintCondition4 = this.PrintCondition4;
            clone.PrintDecimal = this.PrintDecimal;
            clone.PrintPage = this.PrintPage;
            clone.PrintZero = this.PrintZero;
            clone.StartPointX = this.StartPointX;
            clone.StartPointY = this.StartPointY;
            clone.Koyomi = this.Koyomi;
            clone.DispNengo = this.DispNengo;
            clone.Text = this.Text;
            return clone;
        }
        #endregion
        #region public プロパティ
        /// <summary>アイテムの項目区分を返す</summary>
        public BarcodeItemType ItemType
        {
            get
            {
                // RevNo 0 through 299 is a header item. Anything else, including negative values
                // and 300 or more, is fixed text. For example, 299 gives Header and 300 gives
                // FixText.
                if (0 <= this.RevNo && this.RevNo < 300)
                {
                    return BarcodeItemType.Header;
                }
                else
                {
                    return BarcodeItemType.FixText;
                }
            }
        }

        /// <summary>下に文字の印字の設定を持っている項目かどうかを返します</summary>
        public override bool HasBottomItem
        {
            get
            {
                // Only the three upper-line kinds report a lower item here. Every other kind
                // defers to the base rule.
                if (this.RevNo == (int)BarCodeItem.SyohinMei
                    || this.RevNo == (int)BarCodeItem.KikakuKataban
                    || this.RevNo == (int)BarCodeItem.SyohinMei2)
                {
                    return true;
                }
                else
                {
                    return base.HasBottomItem;
                }
            }
        }


        /// <summary>コード＋名称の編集をする項目かどうかを返します</summary>
        public bool HasPairItem
        {
            get
            {
                
                // The range test relies on the numeric order of BarCodeItem: every value from
                // SyohinMei to KikakuKatabanGedan inclusive counts as paired, plus SyohinMei2 and
                // SyohinMei2Gedan. Reordering or inserting enum members changes which items count
                // as paired.
                if ( ((int)BarCodeItem.SyohinMei <= this.RevNo && this.RevNo <= (int)BarCodeItem.KikakuKatabanGedan) 
                    || this.RevNo == (int)BarCodeItem.SyohinMei2 || this.RevNo == (int)BarCodeItem.SyohinMei2Gedan)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion
    }
}
