/*
 * Base id type for progress states. It adds no members to ValnetiaEntity, but its XmlInclude lets
 * XML serialization of this type also handle ProgressStateEntity instances.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices {
    /// <summary>
    /// Entité ProgressStateIdEntity
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("ProgressStateId")]
    [XmlInclude(typeof(ProgressStateEntity))]
    public class ProgressStateIdEntity : ValnetiaEntity, IProgressStateIdEntity {

        internal ProgressStateIdEntity() { } 

    }//Entity
}//Ox.CommonApplicationServices
