#region Usings 

using System;

#endregion

namespace IxdeNia.Sys {
    #region SignificantVersion option
    /// <summary>
    /// Sélectionne les valeurs a renvoyé lors d’une analyse d’assembly
    /// </summary>
    [Serializable, Flags]
    public enum SignificantVersion {
        /// <summary>
        /// Flags that pick which version parts are kept.
        /// </summary>
        Major       = 0x0001,
        /// <summary>
        /// Minor version.
        /// </summary>
        Minor       = 0x0002,
        /// <summary>
        /// Build number.
        /// </summary>
        Build       = 0x0004,
        /// <summary>
        /// Revision number.
        /// </summary>
        Revision    = 0x0008,
        /// <summary>
        /// 0xff sets bits beyond the four parts, so test single parts with a mask.
        /// </summary>
        All         = 0x00ff,
        Default     = Major | Minor,
        MajorMinorBuild = Major | Minor | Build,
    }
    #endregion
}
