/*
 * Sleeps the current thread for a count of minutes, seconds or milliseconds, or for a TimeSpan.
 * The int overloads return at once on zero or negative counts; the TimeSpan overload hands its
 * value straight to Thread.Sleep.
 */
namespace IxdeNia.Sys.ITCDiagnostics.Helper {

using System;
using System.Threading;

using IxdeNia.Sys;

public static class ITCSleepUtils {


static ITCSleepUtils() {
}

#region Methodes ...
public static void Spleep(int timeout, SleepMode mode) {
  if(timeout <= 0) {
	return ;
  }
  
  TimeSpan? time = null;
  // For example, timeout 2 with SleepMode.Minutes gives TimeSpan(0, 2, 0), two minutes; any other
  // mode value throws with the mode's name.
  switch(mode) {
  case SleepMode.Minutes: 
    time = new TimeSpan(0, timeout, 0);
	break;
  case SleepMode.Seconds:
	time = new TimeSpan(0, 0, timeout);
	break;
  case SleepMode.Milliseconds:
	time = new TimeSpan(0, 0, 0, 0, timeout);
	break;
  default:
    throw new ITCArgumentException(mode.ToString());
  }
  
  Thread.Sleep(time.Value);
} // Spleep

public static void Spleep(TimeSpan timeout) {
  Thread.Sleep(timeout);
}

public static void Spleep(int millisecondsTimeout) {
  if(millisecondsTimeout <= 0) {
    return;
  }
  Thread.Sleep(millisecondsTimeout);
}

#endregion // Methods
} // class ITCSleepUtils

} // namespace
