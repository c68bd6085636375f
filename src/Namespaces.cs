// The client sub-namespaces that some files name in using lines but that hold no class.

namespace TORMETO.Kon.Client.Format.Common { }
namespace TORMETO.Kon.Client.Format.Tables { }
namespace TORMETO.Kon.Client.Format.HR050.BusinessLogic { }
