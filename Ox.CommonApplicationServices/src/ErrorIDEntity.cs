/*
 * Wraps a single integer error ID in a serializable object with an "ErrorID" XML root. Unlike the
 * other entities here it derives from OxObject rather than BaseEntity, and only this assembly can
 * construct it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    using Contracts;
    using Sys;
    using Sys.OxServices;
    using Sys.OxServices.Entity;
    [Serializable]
    [XmlRoot("ErrorID")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class ErrorIDEntity : OxObject, IErrorIDEntity
    {
        #region Properties
        int id;
        
        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        #endregion

        internal ErrorIDEntity()
        {
        }
    }
}
