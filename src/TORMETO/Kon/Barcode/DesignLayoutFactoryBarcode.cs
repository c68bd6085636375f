/*
 * Factory that gives the label module its design layout and output documents, all sharing one
 * BarcodeCondition. CreateOutputDesignLayout returns null when there are no layout rows. Otherwise
 * it stores the layout's FFLayout on the condition before building, because the barcode design
 * step reads the barcode row from that FFLayout. The test layout is the normal one, and the test
 * document differs only in its type.
 */
using System.Windows.Forms;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Barcode
{
    public class DesignLayoutFactoryBarcode : DesignLayoutFactoryBase
    {
        public BarcodeCondition BarcodeFormCondition { get; set; }

        protected override FormatType ModuleType { get { return FormatType.C1B00; } }

        public DesignLayoutFactoryBarcode()
        { }
        public DesignLayoutFactoryBarcode(
            string callerId, int layoutNo, BESysInfo sysInfo, IWin32Window owner,
            BarcodeCondition condition)
            : base(callerId, layoutNo, sysInfo, owner)
        {
            this.BarcodeFormCondition = condition;
        }

        public override OutputDesignLayout CreateOutputDesignLayout(bool colorMode)
        {
            if (this.BERAYCollection == null || this.BERAYCollection.Count == 0)
            {
                return null;
            }

            var fwLayout = new FWLayoutBarcode(this.BERAYCollection, this.SysInfo, colorMode);

            // The parameterless constructor leaves BarcodeFormCondition null, so it must be
            // assigned before this call or this line throws.
            BarcodeFormCondition.FFLayout = fwLayout.GetFFLayout(); 

            return new OutputDesignBuilderBarcode(fwLayout,this.BarcodeFormCondition).ToDesignLayout();
        }

        public override OutputDocument CreateOutputDocument()
        {
            return new C2B00OutputDocument(BERAYCollection, SysInfo){BarcodeCondition = this.BarcodeFormCondition};
        }

        public override OutputDesignLayout CreateTestOutputDesignLayout(bool colorMode)
        {
            return CreateOutputDesignLayout(colorMode);
        }

        public override OutputDocument CreateTestOutputDocument()
        {
            return new C2B00OutputDocumentTest(BERAYCollection, SysInfo){BarcodeCondition = this.BarcodeFormCondition};
        }
    }
}
