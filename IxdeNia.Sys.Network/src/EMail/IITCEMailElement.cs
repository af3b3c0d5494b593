/*
 * Configured email entry that adds a Name to the shared fields.
 */
namespace IxdeNia.Sys.Network.EMail
{
    public interface IITCEMailElement : IITCManagerEmailElement
    {
        string Name { get; }
    }
}
