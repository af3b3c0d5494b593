using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Resources;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Containts information about brand, the BrandValidator class is used to validate an entity.
	/// </summary>
    ///<TableInfo Name="CAS_BRAND" Entity="BrandEntity" />
	[
        Serializable(),
        XmlRoot("Brand"),
        ServiceValidator(typeof(BrandValidator)),
        TypeConverter(typeof(ExpandableObjectConverter)),
	]
    // Memo : si un champ est ajouté dans la table, IL FAUT l'ajouter aussi dans le XSD de CAS !!
    public class BrandEntity : ValnetiaEntity, IBrandEntity
    {
        #region Constructors

        /// <summary>
        /// OxId starts at 0, the value this entity uses for one that has not been stored yet.
        /// </summary>
        internal BrandEntity() : base()
        {
			OxId = 0;
        }
        #endregion Constructors

        #region IBrandEntity member

        #region Name property

        /// <summary>
        /// Marked SEOuseful; its length is capped at 100 characters by BrandValidator, and null
        /// passes that check.
        /// </summary>
        private string name;
        /// <summary>
        /// <para>Gets or Sets Name.</para>
        /// </summary>
        [SEOuseful]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        
        #endregion

        #endregion IBrandEntity member
    }
}
