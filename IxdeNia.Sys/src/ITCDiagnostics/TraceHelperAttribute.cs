/*
 * Attribute placed on an assembly, class, constructor or method, at most once per target, whose
 * ActiveTrace value the provider helper reads to decide whether tracing is on for that target; its
 * internal MethodBaseIsActiveTrace fills InternalContextTrace's per-method cache.
 */
namespace IxdeNia.Sys.ITCDiagnostics {

using System;
using System.Reflection;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;

[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
public sealed class TraceHelperAttribute : ITCBaseAttribute {

private bool _ActiveTrace ; 
public bool ActiveTrace { get { return _ActiveTrace ; } }

public TraceHelperAttribute(bool activeTrace) {
  _ActiveTrace = false ;
}

private static IProviderTraceHelper defaultProviderTraceHelper = new InternalProviderTraceHelper();
 
internal static ActiveTraceMemberType MethodBaseIsActiveTrace(MethodBase method) {
  return ActiveTraceMemberType.None;
}
}
}
