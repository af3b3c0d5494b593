using System;

namespace Ox.WinCRUDServices
{
    /// <summary>Kind of engine parameter a method answers.</summary>
    public enum OxEngineParameterKind
    {
        Msg
    }

    /// <summary>Message a method answers as an engine parameter.</summary>
    public enum OxEngineParameterMsgKind
    {
        GetData
    }

    /// <summary>How the data a method returns may be handled.</summary>
    public enum HandlingDataMode
    {
        ReadOnlyStatic
    }

    /// <summary>
    /// Marks a method as an engine parameter callback: the kind, the message and how its data is
    /// handled.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OxEngineParameterCallBackAttribute : Attribute
    {
        public OxEngineParameterCallBackAttribute(OxEngineParameterKind kind, OxEngineParameterMsgKind msgKind, HandlingDataMode mode)
        {
            Kind = kind;
            MsgKind = msgKind;
            Mode = mode;
        }

        public OxEngineParameterKind Kind { get; private set; }
        public OxEngineParameterMsgKind MsgKind { get; private set; }
        public HandlingDataMode Mode { get; private set; }
    }
}
