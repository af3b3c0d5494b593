/*
 * Holds a sales rep's first name, last name and password on top of the members inherited from
 * SalesRepIdEntity, and links the type to SalesRepValidator through the ServiceValidator
 * attribute.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("SalesRep")]
    [ServiceValidator(typeof(SalesRepValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class SalesRepEntity : SalesRepIdEntity, ISalesRepEntity
    {
        private string firstName;
        private string lastName;
        private string password;

        public string FirstName
        {
            get { return this.firstName; }
            set { this.firstName = value; }
        }

        public string LastName
        {
            get { return this.lastName; }
            set { this.lastName = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the password out of the XML form of the entity, while the property stays
        /// readable and writable in code.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the entity. Email and Code are
        /// inherited and start as a single space rather than null, so reading them before
        /// assignment gives a non-null string.
        /// </summary>
        internal SalesRepEntity()
        {
            Email = " ";
            Code = " ";
        }
    }
}
