/*
 * Lists the HTTP request methods, each tagged with label and description attributes.
 */
using System;

namespace IxdeNia.Sys.Network.HTTPTransport.Utils.Classes
{
    /// <summary>
    /// Marked serializable so values can be serialized.
    /// </summary>
    [Serializable]
    public enum TypeMethode
    {
        [IxdeNia.Sys.Utils.EnumLibelleAttribute("HttpPost")]
        [IxdeNia.Sys.Utils.EnumDescriptionAttribute("Http Post")]
        POST,
        [IxdeNia.Sys.Utils.EnumLibelleAttribute("HttpGet")]
        [IxdeNia.Sys.Utils.EnumDescriptionAttribute("Http Get")]
        GET
    }
}
