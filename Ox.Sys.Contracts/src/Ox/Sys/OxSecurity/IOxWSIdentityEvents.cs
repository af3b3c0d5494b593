namespace Ox.Sys.OxSecurity
{
    using Ox.Sys.OxComponentModel;
    using IxdeNia.Sys.Interfaces;

    /// <summary>
    /// Interface IOxWSIdentityEvents.
    /// </summary>
    public interface IOxWSIdentityEvents : IOxEventHandler, IITCEventHandler {
        /// <summary>
        /// Événement Identity changed.
        /// </summary>
        event OxIdentityChangedHandler IdentityChanged;

        /// <summary>
        /// Événement Identity changed.
        /// </summary>
        event OxIdentityChangedHandler AsyncIdentityChanged;

        /// <summary>
        /// Événement Identity changed.
        /// </summary>
        event OxIdentityChangedHandler BeforeIdentityChanged;
    }
}
