/*
 * Represents a barcode item in a print layout and converts it to and from a BERAY layout record.
 * SetEntityData reads the record's numbered integer columns into the properties, and GetEntityData
 * writes the same columns back. Clone copies the item through its property setters. Most
 * properties only store a value. CheckDigit is computed each time it is read, from the barcode
 * type, the target code, the start/stop flag and the controller's product code digit count, so its
 * result can change when any of these change.
 */
using TORMETO.Common;
using TORMETO.BaseFramework;
using TORMETO.BusinessEntity;
using TORMETO.TransactionControl;
using TORMETO.Kon.Common;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Common;

namespace TORMETO.Kon.Client.Format.C1B00
{
    /// <summary>
    /// バーコードフォーマット項目クラス
    /// </summary>
    public class FormatItemBarCode : FormatItemImage
    {
        #region フィールド

        /// <summary>対象コード</summary>
        private BarCodeTargetCode m_TargetCode;
        /// <summary>バーコードタイプ</summary>
        private KonBarCodeType m_BarCodeType;
        /// <summary>末尾にチェックデジットを追加する</summary>
        private bool m_CheckDigit;
        /// <summary>スタート・ストップコードタイプ</summary>
        private StartStopCode m_StartStopCodeType;
        /// <summary>スタート・ストップコードを追加する</summary>
        private bool m_AddStartStopCode = true;
        /// <summary>コードを印字する</summary>
        private bool m_PrintCode;
        #endregion

        #region プロパティ

        /// <summary>
        /// 改訂番号
        /// </summary>
        public override int RevNo
        {
            get { return 0; }
            set { /* revno は常に 0 */ }
        }

        /// <summary>
        /// 対象コード
        /// </summary>
        public BarCodeTargetCode TargetCode
        {
            get { return m_TargetCode; }
            set { m_TargetCode = value; }
        }

        /// <summary>
        /// バーコードタイプ
        /// </summary>
        public KonBarCodeType BarCodeType
        {
            get { return m_BarCodeType; }
            set { m_BarCodeType = value; }
        }

        /// <summary>
        /// チェックデジット
        /// </summary>
        public bool CheckDigit
        {
            get
            {
                // For JAN and CODE39 the stored flag can be overridden. Every other barcode type
                // returns the stored flag unchanged.
                switch (BarCodeType)
                {
                    case KonBarCodeType.JAN:
                        if (TargetCode == BarCodeTargetCode.SyohinCode)
                        {
                            // For a JAN product code the digit count alone decides the result. For
                            // example, ProductCodeDigit 12 returns true and ProductCodeDigit 13
                            // returns false, whatever value was stored.
                            if ((this.Controller.BaseSetting.ProductCodeDigit == 7)
                            || (this.Controller.BaseSetting.ProductCodeDigit == 12))
                            {
                                return true;
                            }
                            return false;
                        }
                        // A JAN barcode with any other target code breaks out of the switch and
                        // uses the stored flag.
                        break;
                    case KonBarCodeType.CODE39:
                        // CODE39 without start/stop codes always reports no check digit. With
                        // start/stop codes it uses the stored flag.
                        if (AddStartStopCode == false)
                        {
                            return false;
                        }
                        break;
                }

                return m_CheckDigit;
            }
            // Only the raw flag is stored here. The getter may still return a different value
            // depending on the current type and settings.
            set { m_CheckDigit = value; }
        }

        /// <summary>
        /// スタート・ストップコードタイプ
        /// </summary>
        public StartStopCode StartStopCodeType
        {
            get { return m_StartStopCodeType; }
            set { m_StartStopCodeType = value; }
        }

        /// <summary>
        /// スタート・ストップコードの追加
        /// </summary>
        public bool AddStartStopCode
        {
            // The backing field starts as true, so an item created without layout data reports
            // start/stop codes added. For CODE39 this means the stored check-digit flag is used.
            get { return m_AddStartStopCode; }
            set { m_AddStartStopCode = value; }
        }
        /// <summary>
        /// コードを印字する
        /// </summary>
        public bool PrintCode
        {
            get { return m_PrintCode; }
            set { m_PrintCode = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">ボタンイベントコントローラ</param>
        public FormatItemBarCode(Controller controller)
            : base(controller)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">ボタンイベントコントローラ</param>
        /// <param name="beRay">レイアウト情報</param>
        public FormatItemBarCode(Controller controller, BERAY beRay)
            : base(controller, beRay)
        {
        }

        #endregion

        #region 継承メソッド

        /// <summary>
        /// BERAY → クラス
        /// </summary>
        /// <param name="beRay">レイアウト情報</param>
        protected override void SetEntityData(BERAY beRay)
        {
            // The flag columns count as true only when they equal 1, so any other number reads as
            // false. Enum columns are cast directly from their stored numbers.
            LayoutNo = beRay.ray_rayno;
            TargetCode = (BarCodeTargetCode)beRay.ray_intg19;
            BarCodeType = (KonBarCodeType)beRay.ray_intg22;
            CheckDigit = beRay.ray_intg23 == 1;
            StartStopCodeType = (StartStopCode)beRay.ray_intg24;
            AddStartStopCode = beRay.ray_intg25 == 1;
            RevNo = 0;
            StartPointX = beRay.ray_intg6;
            StartPointY = beRay.ray_intg7;
            EndPointX = beRay.ray_intg20;
            EndPointY = beRay.ray_intg21;
            PrintCode = beRay.ray_intg28 == 1;
        }

        /// <summary>
        /// クラス → BERAY
        /// </summary>
        /// <returns>BERAYの情報</returns>
        public override BERAY GetEntityData()
        {
            // ray_flid, ray_eda and ray_intg1 are written as fixed values whatever the item's
            // state. ray_intg23 takes the computed CheckDigit value, not the raw stored flag.
            return new BERAY
            {
                ray_flid = 2,
                ray_rayno = (short)this.LayoutNo,
                ray_eda = 0,
                ray_intg1 = 12,
                ray_intg6 = (short) this.StartPointX,
                ray_intg7 = (short) this.StartPointY,
                ray_intg20 = (short) this.EndPointX,
                ray_intg21 = (short) this.EndPointY,
                ray_intg19 = (short)this.TargetCode,
                ray_intg22 = (short)this.BarCodeType,
                ray_intg23 = this.CheckDigit ? (short)1 : (short)0,
                ray_intg24 = (short)this.StartStopCodeType,
                ray_intg25 = this.AddStartStopCode ? (short)1 : (short)0,
                ray_intg28 = this.PrintCode ? (short)1 : (short)0
            };
        }

        /// <summary>
        /// オブジェクトをクローンする
        /// </summary>
        /// <returns>クローンしたオブジェクト</returns>
        public override object Clone()
        {
            // CheckDigit copies the computed value into the clone's stored flag. For example, a
            // JAN product-code source with a stored flag of false and a digit count of 12 produces
            // a clone whose stored flag is true. The two then differ if the type is changed later.
            return new FormatItemBarCode(this.Controller)
            {
                LayoutNo = this.LayoutNo,
                RevNo = this.RevNo,
                StartPointX = this.StartPointX,
                StartPointY = this.StartPointY,
                EndPointX = this.EndPointX,
                EndPointY = this.EndPointY,
                TargetCode = this.TargetCode,
                BarCodeType = this.BarCodeType,
                CheckDigit = this.CheckDigit,
                StartStopCodeType = this.StartStopCodeType,
                AddStartStopCode = this.AddStartStopCode,
                PrintCode = this.PrintCode
            };
        }
        #endregion
    }
}
