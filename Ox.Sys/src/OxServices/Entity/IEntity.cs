namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// An entity exchanged with the services; its members are described and validated through
    /// the service property and validator attributes.
    /// </summary>
    public interface IEntity
    {
    }
}
