using System;
using System.ComponentModel;

namespace IxdeNia.Sys.ITCReflection
{
    /// <summary>
    /// Base runtime description; Name identifies the entry while Caption is the display label.
    /// </summary>
    public interface IITCRuntimeInfo
        : IDisposable
    {
        /// <summary>
        /// Valeur du nom de l'info-runtime 
        /// </summary>
        String Name { get; }            
        /// <summary>
        /// Description de l'info-runtime
        /// </summary>
        String Description { get; }      
        /// <summary>
        /// Permet de définir un libellé à l'info-runtime 
        /// </summary>
        String Caption { get; }                
    }
}
