namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// A file (image, document) carried by the services.
    /// </summary>
    public interface IFileObject : IStreamObject
    {
    }

    /// <summary>
    /// Binary content carried by the services.
    /// </summary>
    public interface IBinStreamObject : IStreamObject
    {
    }
}
