/*
 * Builds output designs by passing the given layout straight to the base builder and adding no
 * behaviour of its own.
 */
using TORMETO.BaseFramework;

using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Tools;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR300
{
    public class OutputDesignBuilderMitsumori : OutputDesignBuilderBase
    {
        public OutputDesignBuilderMitsumori(TORMETO.Kon.Client.Format.Output.FWLayoutBase layout)
            : base(layout)
        {
        }
    }
}
