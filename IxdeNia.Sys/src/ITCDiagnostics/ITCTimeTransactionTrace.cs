/*
 * Times one named operation at a time. When stopped, it builds a text line from a template in
 * which tokens such as #TTCATEGORYTT# are replaced by the category, caption and elapsed time.
 * Start and Stop must alternate: a second Start, or a Stop without a Start, throws
 * ITCTimeTransactionTraceException. The formatted line is kept until the next Start and is what
 * ToString returns.
 */
namespace IxdeNia.Sys.ITCDiagnostics {
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Ressources;

[DebuggerDisplay("Category={Category}; Caption={Caption};")]
public sealed class ITCTimeTransactionTrace : ITCObject {

#region Constants

/// <summary>
/// Each token must appear verbatim in the format string; Stop fills the caption, category and timer
/// tokens, and the start-time token gets no value in this class.
/// </summary>
public const string ParamName_Caption = "#TTCAPTIONTT#";
public const string ParamName_Category = "#TTCATEGORYTT#";
public const string ParamName_Timer = "#TTTIMERTT#";
public const string ParamName_StartTime = "#TTSTARTTIMETT#";
public const string ParamName_Text = "#TTTEXTTT#";

public const string DefaultFormat_BeginTrace = "#TTCATEGORYTT#: Begin trace -#TTCAPTIONTT#- [#TTSTARTTIMETT#]";
public const string DefaultFormat_EndTrace = "#TTCATEGORYTT#: End trace -#TTCAPTIONTT#- [#TTTIMERTT#]";

#endregion // Constants


#region Fields

private int id;
private string caption;
private string category;
private string text;

private ITCTimeTransaction timer;
private string result;

private ITCStringFormat stringFormat;

private string formatTime = "HH:mm:ss.fff";

#endregion // Fields


#region Properties

public bool IsStart {
  get { return _IsStart; }
}private bool _IsStart;

public int Id {
  get { return id; }
}

public string FormatTime {
  get { return formatTime; }
  set { formatTime = value; }
}

public string Caption { get { return caption; } }

public string Category { get { return category; } }

public string Text { get { return text; } }

#endregion // Properties


#region Constructors

/// <summary>
/// The id comes from Environment.TickCount, so traces created within the same tick share an id, a
/// hash code and the default caption.
/// </summary>
public ITCTimeTransactionTrace() {
    id = Environment.TickCount;
	caption = id.ToString();
	category = null ;
	text = null ;
	result = null ;
	
	stringFormat = new ITCStringFormat();
	stringFormat.AutoBuildParams = true ;
	stringFormat.Format = DefaultFormat_EndTrace;
	
	timer = new ITCTimeTransaction(false);
}

#endregion // Constructors


#region Methods

/// <summary>
/// A single argument serves as both category and caption, so it must be non-empty or Start throws.
/// </summary>
public void Start(string caption) {
  Start(caption, caption, null);
}

public void Start(string category, string caption) {
  Start(category, caption, null);
}

public void Start(string category, string caption, string text) {
  if (_IsStart) {
	throw new ITCTimeTransactionTraceException("Is Started : category =" + this.category + ", caption =" + this.caption);
  }
  
  if (STRUtils.IsNullOrEmpty(category)) {
	throw new ITCArgumentException("category not defined!");
  }
  
  result = null ;
  this.caption = caption;
  this.category = category;
  this.text = text;
  
  _IsStart = true;
  timer.Start();
}

public void Stop() {
  timer.Stop();
  if (!_IsStart) {
	throw new ITCTimeTransactionTraceException("Is not Started : category =" + category + ", caption =" + caption);
  }
  _IsStart = false;
  
  stringFormat.SetValue(ParamName_Caption, caption);
  stringFormat.SetValue(ParamName_Category, category);
  // The elapsed time is formatted with FormatTime, three fractional digits unless that property is
  // changed, not with the timer's own format.
  stringFormat.SetValue(ParamName_Timer, timer.ToString(formatTime));

  result = stringFormat.ToString();
}

/// <summary>
/// Before any Stop, the caption is returned. It starts as the id's text, so the last fallback to
/// the id is reached only if Start was given a null caption.
/// </summary>
public override string ToString() {
  if (result != null) {
    return result;
  }
  if (caption != null) {
    return caption;
  }
  return id.ToString();
}

public override int GetHashCode() { return id.ToString().GetHashCode(); } 

public override bool Equals(object obj) { return base.Equals(obj); }

#endregion // Methods
}

// class ITCTimeTransactionTrace

} // namespace
