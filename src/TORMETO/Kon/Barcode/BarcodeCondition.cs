/*
 * Holds the label-sheet settings for barcode output: where printing starts on the label grid, how
 * big the grid is, the copy count and type, label spacing, the layout, classification, page-break
 * flag and check-digit handling. SetCondition fills these from a BEC2B00Condition and a layout,
 * and the constructor supplies defaults otherwise. The read-only barcode properties derive their
 * values from the layout's barcode setting. GetBlockList in BarcodeOutputRecord reads StartRow,
 * StartColumn and ColumnCount to place labels.
 */
namespace TORMETO.Kon.Barcode
{
    using TORMETO.Kon.BusinessEntity;
    using TORMETO.Kon.Common;
    using TORMETO.Kon.Client.Format.C1B00;

    public class BarcodeCondition
    {
        public int StartColumn
        {
            get;
            set;
        }

        public int StartRow
        {
            get;
            set;
        }

        public int ColumnCount
        {
            get;
            set;
        }

        public int RowCount
        {
            get;
            set;
        }

        public BEC2B00Condition.HakkoBusuType BusuType
        {
            get;
            set;
        }

        public int Busu
        {
            get;
            set;
        }

        public float LabelMaginH
        {
            get;
            set;
        }

        public float LabelMaginV
        {
            get;
            set;
        }

        public FFLayout FFLayout
        {
            get;
            set;
        }

        public BEC2B00Condition.BunruiType BunruiKubun
        {
            get;
            set;
        }

        public bool GotoKaiPage
        {
            get;
            set;
        }

        public bool IgnoreCheckDigit
        {
            get;
            set;
        }

        /// <summary>
        /// チェックデジットを付加する（レイアウトのバーコード設定で付加し、出力条件で無視しない場合）
        /// </summary>
        public bool AddCheckDigit
        {
            // True only when a layout with a barcode setting exists, that setting asks for a check
            // digit, and IgnoreCheckDigit is false; a null layout or setting gives false instead
            // of throwing.
            get { return this.FFLayout != null && this.FFLayout.BarCodeSetting != null && this.FFLayout.BarCodeSetting.AddCheckDigit && !this.IgnoreCheckDigit; }
        }

        /// <summary>
        /// レイアウトのバーコードの種類
        /// </summary>
        public KonBarCodeType BarcodeType
        {
            // Reads through FFLayout and its BarCodeSetting with no null checks, so FFLayout must
            // be set, for example by SetCondition, before this or OutputBarcodeType is read.
            get { return this.FFLayout.BarCodeSetting.BarcodeType; }
        }

        /// <summary>
        /// 出力バーコード種類（KonBarCodeType と同じ並び JAN, ITF, NW7, CODE39）
        /// </summary>
        public OutputBarcodeType OutputBarcodeType
        {
            // The cast maps by underlying numeric value, so it holds only while both enums keep
            // matching values.
            get { return (OutputBarcodeType)this.BarcodeType; }
        }

        /// <summary>
        /// CODE128 のコードセット
        /// </summary>
        public CodeType CodeType
        {
            get;
            set;
        }
        
        /// <summary>
        /// Defaults describe a single-cell grid starting at the top-left cell, one copy and no
        /// spacing between labels.
        /// </summary>
        public BarcodeCondition()
        {
            StartColumn = 0;
            StartRow = 0;
            ColumnCount = 1;
            RowCount = 1;
            Busu = 1;
            LabelMaginH = 0;
            LabelMaginV = 0;
        }

        public void SetCondition(BEC2B00Condition condition, FFLayout layout)
        {
            this.FFLayout = layout;
            Busu = condition.BasePrintCount;
            BusuType = condition.HakkoBusu;
            RowCount = condition.MaisuTate;
            ColumnCount = condition.MaisuYoko;
            // Spacing is stored divided by ten, e.g. KankakuYoko 25 becomes 2.5.
            LabelMaginH = condition.KankakuYoko / 10f;
            LabelMaginV = condition.KankakuTate / 10f;
            // Start positions turn from one-based to zero-based, e.g. PrintStartColumn 1 becomes
            // 0, which is the index GetBlockList places the first label at.
            StartColumn = condition.PrintStartColumn - 1;
            StartRow = condition.PrintStartRow - 1;
            BunruiKubun = condition.BunruiKubun;
            GotoKaiPage = condition.KubunPageBreak;
            IgnoreCheckDigit = condition.IgnoreCheckDigit;
        }
    }
}
