/*
 * Static entry points for writing trace lines and for starting and stopping traced method
 * contexts. In this code every writer and StopTrace overload has an empty body, and every
 * StartTrace overload returns null or delegates to one that does. Callers therefore receive a null
 * IContextTrace and must check for it before use.
 */
namespace IxdeNia.Sys.ITCDiagnostics {
using System; 
using System.Reflection;
using System.Runtime.CompilerServices;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Ressources;

public static class TraceHelper {
private const string STR_ContextTrace = "contextTrace";

static TraceHelper() {
}

public static void StopTrace(IContextTrace contextTrace, Exception error) { }

public static void StopTrace(IContextTrace contextTrace) { }

public static void SetFormatTrace(string format, string cathegory, string[] args) { }

public static void SetFormatTrace(IFormatProvider formatProvider, string format, string cathegory, string[] args) { }

public static void SetFormatTrace(string format, string[] args) { }

public static void SetFormatTrace(IFormatProvider formatProvider, string format, string[] args) { }

public static void SetTrace(string message, string cathegory) { }

public static void SetTrace(string message) { }

public static IContextTrace StartTrace(string message) { return null; }

public static IContextTrace StartTrace(string methodName, string message) { return null; }

public static IContextTrace StartTrace(MethodBase method, string message) { return null; }

public static IContextTrace StartTrace(string methodName, string cathegory, string message, bool writeBeginTrace) { return null; }

/// <summary>
/// Supplies writeBeginTrace as true, so this overload behaves as the four-argument one asking for a
/// begin line.
/// </summary>
public static IContextTrace StartTrace(string methodName, string cathegory, string message) { 
  return StartTrace(methodName, cathegory, message, true);
}
}
}
