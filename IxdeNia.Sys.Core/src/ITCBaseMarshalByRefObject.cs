using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace IxdeNia.Sys
{
    /// <summary>
    /// Common base for remotable objects; COM-visible.
    /// </summary>
    [Serializable]
    [SoapType (IncludeInSchema = false)]
    [XmlType  (IncludeInSchema = false)]
    [ComVisible(true)]
    public abstract class ITCBaseMarshalByRefObject : MarshalByRefObject, 
                                                        IxdeNia.Sys.Interfaces.IITCBaseMarshalByRefObject 
    {
        /// <summary>
        /// Nothing to release here; ITCMarshalByRefObject brings the full dispose sequence and
        /// ITCHideDiposeMashalByRef keeps its release for its subclasses.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
    }
}
