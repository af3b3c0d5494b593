using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices;
using System.ComponentModel;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// This class represent the available types product options
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("OptionTypes")]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [ServiceValidator(typeof(OptionTypesValidator))]
    public class OptionTypesEntity : ValnetiaEntity, IOptionTypesEntity
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value> 
        public string Name
        {
            get { return this.m_name; }
            set { this.m_name = value; }
        }

        /// <summary>
        /// Gets or sets the system name.
        /// </summary>
        /// <value>The name.</value>
        public string SystemName
        {
            get { return this.m_systemName; }
            set { this.m_systemName = value; }
        }

        internal OptionTypesEntity()
            : base()
        {
            // A new option type starts with OxId 0 until it is stored.
            this.OxId = 0;
        }

        private string m_name;
        private string m_systemName;
    }
}
