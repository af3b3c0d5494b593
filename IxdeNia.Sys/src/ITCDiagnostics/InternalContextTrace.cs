/*
 * Holds the context of one traced method call: names derived from a MethodBase or a given string,
 * a message, and a timer. StartTrace optionally writes a begin line and starts the timer.
 * StopTrace, with or without an exception, stops the timer and writes an end line whose wording
 * depends on whether the begin line was written. Nothing is written when the trace is inactive.
 * Disposing after StartTrace without a matching StopTrace writes an error-stop line.
 */
namespace IxdeNia.Sys.ITCDiagnostics {

using System;
using System.Collections;
using System.Reflection;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Ressources;

internal sealed class InternalContextTrace : ITCObject, IContextTrace {

private string message ;
private MethodBase callMethod ;
private string methodName ;
private string methodFullName ;
private string cathegory ;
private ActiveTraceMemberType activeTraceMemberType ;
private bool isActiveTrace ;
private bool writeBeginTrace ;
/// <summary>
/// Cache of active-trace flags per method, shared by all instances and wrapped by
/// Hashtable.Synchronized. The check and the store in GetActiveTraceMemberType are separate calls,
/// so two threads that miss at once may both compute and store the value.
/// </summary>
private static Hashtable _MethodBaseActiveTraceMemberType = Hashtable.Synchronized(new Hashtable());

private static ActiveTraceMemberType GetActiveTraceMemberType(MethodBase callMethod) {
  if(!_MethodBaseActiveTraceMemberType.ContainsKey(callMethod)) {
    ActiveTraceMemberType result = TraceHelperAttribute.MethodBaseIsActiveTrace(callMethod);
    _MethodBaseActiveTraceMemberType[callMethod] = result ;
    return result ;
  }else {
    return (ActiveTraceMemberType) _MethodBaseActiveTraceMemberType[callMethod] ;
  }
}

public bool WriteBeginTrace { get { return writeBeginTrace ; } }

public bool IsActiveTrace { get { return isActiveTrace ; } }

public ActiveTraceMemberType ActiveTraceMemberType { get { return activeTraceMemberType ; } }

public string Cathegory { get { return cathegory ; } }

public string MemberName { get { return methodName ; } }

public string MemberFullName { get { return methodFullName ; } }

public InternalContextTrace(string methodName, string cathegory, string message) {
  this.cathegory = cathegory ;
  if(!STRUtils.IsNullOrEmpty(methodName)) {
    methodFullName = methodName ;
    this.methodName = methodName;
  } else {
    methodFullName = SR.Trace_Method_not_found;
    this.methodName = methodFullName ;
  }
  this.message = message;
  
  // A context built from a name is active for every member kind, with no attribute lookup.
  activeTraceMemberType = ActiveTraceMemberType.All;
  isActiveTrace = true;
}

public InternalContextTrace(MethodBase callMethod, string message) {
  this.callMethod = callMethod;
  if(callMethod != null) {
    methodFullName = ReflexionUtils.GetTarget(callMethod, InfosTargetSite.NameDeclaringType | InfosTargetSite.TargetSignature | InfosTargetSite.ReturnDescription);
    methodName = ReflexionUtils.GetTarget(callMethod, InfosTargetSite.TargetSignature);
    cathegory = ReflexionUtils.GetTarget(callMethod, InfosTargetSite.FullNameDeclaringType | InfosTargetSite.TargetSignatureFullNameType);
    activeTraceMemberType = GetActiveTraceMemberType(callMethod);
    // Active only when the Method flag is set in the cached value; with no method to inspect, the
    // else branch falls back to active for all.
    isActiveTrace = (activeTraceMemberType & ActiveTraceMemberType.Method) == ActiveTraceMemberType.Method;
  }else {
    methodFullName = SR.Trace_Method_not_found;
    methodName = methodFullName;
    cathegory = String.Empty;
    activeTraceMemberType = ActiveTraceMemberType.All;
    isActiveTrace = true;
  }
  this.message = message;
}

protected override void Dispose(bool disposing) {
  try {
    if(isActiveTrace && !isStop) {
	  TraceHelper.SetFormatTrace(SR.Trace_ErrorStopTrace, cathegory, new string[] { methodFullName , methodName , methodFullName, message});
	}
  }finally {
    base.Dispose(disposing);
  }
}

public string Message { get { return message ; } }

private ITCTimeTransaction chrono = new ITCTimeTransaction(false);
/// <summary>
/// Starts true so that disposing a context that never started writes nothing; StartTrace clears it
/// only when the trace is active.
/// </summary>
private bool isStop = true ;

public void StartTrace(bool writeBeginTrace) {
  if (isActiveTrace) {
    isStop = false ;
    this.writeBeginTrace = writeBeginTrace ;
    if (writeBeginTrace) {
      TraceHelper.SetTrace(STRUtils.Format(SR.Trace_StartTrace, methodName, message), cathegory);
    }
    chrono.Start();
  }
}

public void StartTrace() { StartTrace(true) ; }

public void StopTrace(Exception error) {
  if(isActiveTrace) {
    chrono.Stop();
	isStop = true ;
	// writeBeginTrace picks the paired end format; without a begin line the Single format is used,
	// so the end line stands alone. The exception's message and full type name are the fourth and
	// fifth arguments.
	if (writeBeginTrace) {
      TraceHelper.SetFormatTrace(SR.Trace_StopTraceException, cathegory, new string[] { methodName , chrono.ToString() , message, error.Message , error.GetType().FullName });
	} else {
	  TraceHelper.SetFormatTrace(SR.Trace_StopTraceExceptionSingle, cathegory, new string[] { methodName , chrono.ToString() , message, error.Message , error.GetType().FullName});
	}
  }
}

public void StopTrace() {
  if(isActiveTrace) {
	chrono.Stop();
	isStop = true ;
	if (writeBeginTrace) {
      TraceHelper.SetFormatTrace(SR.Trace_StopTrace, cathegory, new string[] { methodName , chrono.ToString() , message});  
	} else {
      TraceHelper.SetFormatTrace(SR.Trace_StopTraceSingle, cathegory, new string[] { methodName , chrono.ToString() , message});  

	}
  }
}

}

} // namespace
