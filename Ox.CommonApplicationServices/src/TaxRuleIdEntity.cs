using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Identifies a tax rule by its name, on top of the members inherited from ValnetiaEntity.
    /// </summary>
    [Serializable]
    [XmlRoot("TaxRuleId")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class TaxRuleIdEntity : ValnetiaEntity, ITaxRuleIdEntity
    {
        #region Properties

        public string Name
        {
            get;
            set;
        }
        #endregion
        
        internal TaxRuleIdEntity()
        {
        }
    }
}
