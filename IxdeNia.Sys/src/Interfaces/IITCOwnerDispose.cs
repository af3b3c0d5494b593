/*
 * Disposal scoped to an owner object, with a query on whether that owner may dispose.
 */
namespace IxdeNia.Sys.Interfaces
{
    public interface IITCOwnerDispose :
        IITCInstance,
        IITCObject
    {
        void Dispose(object owner);
        bool IsDisposable(object owner);
    }
}
