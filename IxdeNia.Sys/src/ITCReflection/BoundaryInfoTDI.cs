using System.Runtime;

namespace IxdeNia.Sys.ITCReflection
{
}
