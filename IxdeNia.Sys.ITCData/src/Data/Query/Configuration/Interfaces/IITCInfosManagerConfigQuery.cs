/*
 * Manager entry: name, class full name, whether class-name matching ignores case, and a service
 * flag.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces
{
    public interface IITCInfosManagerConfigQuery
    {
        string ClassFullName { get; }

        bool IgnoreCaseClassFullName { get; }

        bool IsService { get; }

        string Name { get; }
    }
}
