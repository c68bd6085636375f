/*
 * Passes an FWLayoutOkuri layout to the base design builder, adding no logic.
 */
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR400
{
    public class OutputDesignBuilderOkuri : OutputDesignBuilderBase
    {
        public OutputDesignBuilderOkuri(FWLayoutOkuri layout) : base(layout)
        {
        }
    }
}
