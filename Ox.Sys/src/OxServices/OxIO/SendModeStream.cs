using System;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// 
    /// Type d'envoi du flux
    /// 
    /// </summary>
    public enum SendModeStream
    {
        /// <summary>
        /// Url is 0, so an unset value means send by URL, not NotDefined.
        /// </summary>
        Url = 0,
        Stream = 1,
        /// <summary>
        /// L'envoi n'est pas défini
        /// </summary>
        NotDefined = 2
    }
}
