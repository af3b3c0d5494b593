/*
 * Event handler signatures, each pairing a sender with one of three ITC event argument types.
 */
namespace IxdeNia.Sys.RegisterClasse.Classes
{
    public delegate void ITCRefClassEventArgsHandler(object o, ITCRefClassEventArgs e);
    public delegate void ITCInvokEventArgsHandler(object o, ITCInvokEventArgs e);
    public delegate void ITCRefCancelEventArgsHandler(object o, ITCRefCancelEventArgs e);
}
