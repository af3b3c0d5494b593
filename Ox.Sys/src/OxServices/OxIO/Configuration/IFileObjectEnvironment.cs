/*
 * Holds a settable stream manager factory configuration element for file objects.
 */
namespace Ox.Sys.OxServices.OxIO.Configuration
{
    public interface IFileObjectEnvironment
    {
        IFactoryManagerStreamElement FactoryManagerStreamInfo { get; set; }
    }
}
