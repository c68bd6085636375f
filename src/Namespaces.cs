// The client's own sub-namespaces that some files name in their using lines but that hold no class.

namespace TORMETO.Kon.Client.Format.Business { }
namespace TORMETO.Kon.Client.Format.Client { }
namespace TORMETO.Kon.Client.Format.Common { }
namespace TORMETO.Kon.Client.Format.CommonFormat { }
namespace TORMETO.Kon.Client.Format.Component { }
namespace TORMETO.Kon.Client.Format.Controls { }
namespace TORMETO.Kon.Client.Format.Def { }
namespace TORMETO.Kon.Client.Format.DetailEdit { }
namespace TORMETO.Kon.Client.Format.Enum { }
namespace TORMETO.Kon.Client.Format.Preview { }
namespace TORMETO.Kon.Client.Format.Properties { }
namespace TORMETO.Kon.Client.Format.Tables { }
namespace TORMETO.Kon.Client.Format.Util { }
