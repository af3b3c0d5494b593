/*
 * Measures an elapsed interval with a Stopwatch and formats it as text through
 * DateUtils.TimeSpanToStr. Start must run before the elapsed values mean anything; it also records
 * the tick count and the wall-clock ticks at the start. Only the format string survives
 * serialization: the stopwatch and both start marks are NonSerialized and come back as default
 * values.
 */
namespace IxdeNia.Sys.ITCDiagnostics {
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Ressources;


/// <summary>
///  ITCTimeTransaction class tool mesure temporo
/// </summary>
[Serializable]
public sealed class ITCTimeTransaction : ITCObject {

#region Fields

[NonSerialized]
private Stopwatch watcher ;

private string format ;

[NonSerialized]
private int begin ;

[NonSerialized]
private long startTime ;

#endregion // Fields

private static readonly string _DefaultFormatTime = init();

/// <summary>
/// Seven fractional digits are used only when the Stopwatch has a high-resolution timer; otherwise
/// three, matching millisecond precision.
/// </summary>
private static string init()
{
  if (Stopwatch.IsHighResolution)return "HH:mm:ss.fffffff";
  return "HH:mm:ss.fff";
}

public static string DefaultFormatTime { get { return _DefaultFormatTime ; } }

public TimeSpan StartTime {
  get {
    if (startTime==0)return TimeSpan.Zero ;
    return TimeSpan.FromTicks(startTime);
  }
}

public string StartTimeToString() { return StartTimeToString(format) ; }

public string StartTimeToString(string format) { return DateUtils.TimeSpanToStr(StartTime, format) ; }

public TimeSpan Begin {
  get { return TimeSpan.FromMilliseconds(begin) ; }
}

public TimeSpan Evaluation {
  get { return watcher.Elapsed ; }
}

public long ElapsedMilliseconds {
  get { return watcher.ElapsedMilliseconds ; }
}

public long ElapsedTicks {
  get { return watcher.ElapsedTicks ; }
}

public bool IsStarted {
  get { return watcher.IsRunning ; }
}

#region Constructors 

public ITCTimeTransaction() : this(false) { }

public ITCTimeTransaction(string format, bool start) {
  watcher = new Stopwatch();
  this.format = format;
  if (start) { 
    Start();
  }
}

public ITCTimeTransaction(bool start) : this(_DefaultFormatTime, start) { }

#endregion // Constructors


#region Methods

/// <summary>
/// Reset before Start makes each call measure from zero rather than adding to an earlier run; Stop
/// leaves Elapsed readable but sets begin back to 0.
/// </summary>
public void Start() {
  begin = Environment.TickCount ;
  startTime = DateTime.Now.Ticks ;
  watcher.Reset() ;
  watcher.Start() ;
}

public void Stop() {
  watcher.Stop(); 
  begin = 0 ;
}

public TimeSpan ToEvaluation() { return watcher.Elapsed ;  }

public string ToString(string format) { return DateUtils.TimeSpanToStr(ToEvaluation(), format) ; }

public override string ToString() { return ToString(format);  }
#endregion // Methods
}

// class ITCTimeTransaction

} // namespace
