/*
 * Carries a sales representative's code and email on top of ValnetiaEntity and is serialized under
 * the SalesRepId root. Both properties store and return the value as given, with no trimming or
 * checks, so either can be null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Gestion du Code et Titre des représentants
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("SalesRepId")]    
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class SalesRepIdEntity : ValnetiaEntity, ISalesRepIdEntity
    {
        #region IAttribution
        #region Membres
        private string code;
        private string email;
        #endregion
        #region Attributs
        /// <summary>
        /// Code du Represantant com
        /// </summary>
        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }
        /// <summary>
        /// Email du Represantant com
        /// </summary>
        public string Email
        {
            get
            {
                return this.email;
            }
            set
            {
                this.email = value;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Internal, so only code in this assembly can create instances.
        /// </summary>
        internal SalesRepIdEntity()
            : base()
        { }
    }
}
