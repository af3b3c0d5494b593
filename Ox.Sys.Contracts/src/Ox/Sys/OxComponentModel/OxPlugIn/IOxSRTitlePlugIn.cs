namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ITCReflection;

    /// <summary>
    /// IOxSRTitlePlugIn.
    /// </summary>
    public interface IOxSRTitlePlugIn : IITCIdInstance<string, IOxSRTitlePlugIn>, IITCloneable<IOxSRTitlePlugIn> {
        /// <summary>
        /// Obtient le nom de la culture.
        /// </summary>
        string CultureName { get; }

        /// <summary>
        /// Obtient le titre.
        /// </summary>
        string Title { get; }
    }
}
