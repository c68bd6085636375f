using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Barcode
{
    /// <summary>
    /// Adds the barcode item from the condition just before the design layout is built.
    /// </summary>
    public class OutputDesignBuilderBarcode : OutputDesignBuilderBase
    {
        public BarcodeCondition BarcodeFormCondition { get; set; }

        public OutputDesignBuilderBarcode(FWLayoutBarcode layout, BarcodeCondition barcodeFormCondition):base(layout)
        {
            this.BarcodeFormCondition = barcodeFormCondition;
        }

        protected override void BeforeToDesignLayout()
        {
            BarcodeDesignTools.MakeUpDesign(this, this.BarcodeFormCondition);
        }
    }
}
