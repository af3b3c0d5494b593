/*
 * Internal contract exposing the IITCManagerDriver an object works with.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.SQL
{
    internal interface IITCGetContextManager
    {
        IITCManagerDriver ManagerDriver { get; }
    }
}
