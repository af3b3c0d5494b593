/*
 * Reads the current call stack to name the calling method or to render its frames as text. Skip
 * counts are relative to the caller: each public method adds one frame for itself. NoInlining
 * keeps those frames from disappearing through JIT inlining, so the counts stay correct.
 */
namespace IxdeNia.Sys.ITCDiagnostics.Helper {
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

using IxdeNia.Sys;

public static class StackTraceHelper {

static StackTraceHelper() {}

public static string GelCallStactk(StackTrace stack) {
  return GelCallStactk(stack, true);
} // GelCallStactk

public static string GelCallStactk(StackTrace stack, bool excludeILStack) {
  StringBuilder builder = new StringBuilder();

  int countFrames = stack.FrameCount;
  for(int i = 0; i < countFrames; i++) {
	StackFrame frame = stack.GetFrame(i);
    // With excludeILStack, frames whose GetILOffset is -1, where no IL offset is known, are left
    // out; otherwise each frame gives one line.
    if ((!excludeILStack) || (frame.GetILOffset() != -1)) {
	  builder.AppendLine(frame.ToString());
	}
  }
  return builder.ToString();
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static string GetMethodNameCall(int skipFrames) {
  return GetMethodCall(skipFrames + 1).Name;
} // GetMethodNameCall

[MethodImpl(MethodImplOptions.NoInlining)]
public static MethodBase GetMethodCall() {
  // Passing 1 skips this overload: inside GetMethodCall(int) the StackTrace skips 2 frames, itself
  // and this one, so frame 0 is whoever called GetMethodCall().
  return GetMethodCall(1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static MethodBase GetMethodCall(int skipFrames) {
  return new StackTrace(skipFrames + 1, false).GetFrame(0).GetMethod() ;
} // GetMethodCall

[MethodImpl(MethodImplOptions.NoInlining)]
public static StackTrace GetCallStackTraceCall(int skipFrames) {
  return new StackTrace(skipFrames + 1, true) ;
} // GetCallStackTraceCall

[MethodImpl(MethodImplOptions.NoInlining)]
public static StackTrace GetCallStackTraceCall() {
  return GetCallStackTraceCall(1);
} // GetCallStackTraceCall
}
}
