/*
 * Carries application settings for one service as auto-properties: a numeric ServiceID, a
 * Language, an AppSKU and a free-form Properties string, serialized under an "AppProperties" XML
 * root.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    using Contracts;
    using Sys.OxServices;
    using Sys.OxServices.Entity;

    [Serializable]
    [XmlRoot("AppProperties")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppPropertiesEntity : BaseEntity, IAppPropertiesEntity
    {
        public int ServiceID { get; set; }
        public string Language { get; set; }
        public string AppSKU { get; set; }

        public string Properties { get; set; }
    }
}
