/*
 * Decides whether tracing is on for an assembly, a class or a method from the first
 * TraceHelperAttribute found on it, searching inherited attributes too. With no attribute the
 * caller's default applies. A caller can therefore pass the assembly result as the class default
 * and the class result as the method default; an assembly without the attribute counts as off.
 */
namespace IxdeNia.Sys.ITCDiagnostics {

using System;
using System.Reflection;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;

internal sealed class InternalProviderTraceHelper : IProviderTraceHelper 
{
 
private const bool cst_DefaultValue_ActiveTrace = false ;

private static bool InnerIsActiveTrace(ICustomAttributeProvider attributeProvider, bool defaultValue) {
  TraceHelperAttribute[] atts = StandardAttributeUtils.GetCustomAttributes<TraceHelperAttribute, ICustomAttributeProvider>(attributeProvider, true);
  if(CollectionUtils.IsElementArray(atts)) {
    return atts[0].ActiveTrace;
  }
  return defaultValue;
}

public bool AssemblyIsActiveTrace(Assembly assembly) {
  return InnerIsActiveTrace(assembly, false);
}

public bool ClassIsActiveTrace(Type typeOfClass, bool assemblyIsActiveTrace) {
  return InnerIsActiveTrace(typeOfClass, assemblyIsActiveTrace);
}

public bool MethodBaseIsActiveTrace(MethodBase method, bool classIsActiveTrace) {
  return InnerIsActiveTrace(method, classIsActiveTrace);
}

}
}
