using System.Security.Authentication;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel
{
}
