namespace IxdeNia.Sys.ITCFactoryServices.Interfaces
{
    /// <summary>
    /// Cette interface represente les Services InjectionTableControl d'Occam
    /// </summary>
    public interface IITCService : IITCBaseService
    {
        /// <summary>
        /// The factory that owns this service; it can be null.
        /// </summary>
        IITCFactoryServices Owner { get;}
    }
}
