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
    {}
}
