/*
 * Subclasses TotalManagerBase without additions; its constructor only calls the base constructor.
 */
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR100
{
    public class TotalManagerDeliveryGoods : TotalManagerBase
    {
        public TotalManagerDeliveryGoods()
            : base()
        {}
    }
}
