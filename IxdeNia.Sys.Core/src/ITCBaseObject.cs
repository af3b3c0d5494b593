using System;
using System.Xml.Serialization;
using System.Security.Permissions;

namespace IxdeNia.Sys
{
    [Serializable]
    [SoapType(IncludeInSchema = false)]
    [XmlType(IncludeInSchema = false)]
    public class ITCBaseObject : Interfaces.IITCBaseObject
    {
        /// <summary>
        /// Nothing to release here; ITCObject brings the full dispose sequence.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
    }
}
