/*
 * Ties the Nouhin layout to the base output design builder; the constructor only passes the layout
 * on to the base class.
 */
using TORMETO.OutputTools;
using TORMETO.Kon.Tools;
using System.Windows.Forms;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.UIParts;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR100
{
    public class OutputDesignBuilderNouhin : OutputDesignBuilderBase
    {
        public OutputDesignBuilderNouhin(FWLayoutNouhin layout)
            : base(layout)
        {
        }

    }

}
