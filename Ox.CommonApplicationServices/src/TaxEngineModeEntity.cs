/*
 * Holds the settings a tax engine works from: the engine mode, a default user location (country
 * ISO code, state, zip code), the ISO code of the company's head office, and two tax classes, one
 * for default users and one for default EU users. The constructor creates both tax classes, so a
 * new entity returns instances rather than null. The explicit interface members read and write the
 * same fields as the public properties.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.InternalConstants.Enum;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("TaxEngineMode")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    [ServiceValidator(typeof(TaxEngineModeValidator))]
    public class TaxEngineModeEntity : BaseEntity, ITaxEngineModeEntity
    {
        #region Properties

        public string DefaultUserCountryISOCode
        {
            get;
            set;
        }

        public string DefaultUserState
        {
            get;
            set;
        }

        public string DefaultUserZipCode
        {
            get;
            set;
        }

        /// <summary>
        /// Code ISO du siège social de l'entreprise
        /// </summary>
        public string CountryISOCodeHoldingSite
        {
            get;
            set;
        }

        TaxEngineMode engineMode;
        [IgnoreServicePropertyInfos]
        public Ox.InternalConstants.Enum.TaxEngineMode EngineMode
        {
            get { return engineMode; }
            set { engineMode = value; }
        }
        /// <summary>
        /// Both tax classes start as new objects. They stay non-null until a caller assigns null
        /// through a setter.
        /// </summary>
        internal TaxEngineModeEntity()
        {
            defaultEUUserTaxClass = new TaxClassEntity();
            defaultUserTaxClass = new TaxClassEntity();
        }

        TaxClassEntity defaultUserTaxClass;
        [IgnoreServicePropertyInfos]
        public TaxClassEntity DefaultUserTaxClass
        {
            get { return defaultUserTaxClass; }
            // There is no null check, so assigning null replaces the instance built by the
            // constructor.
            set { defaultUserTaxClass = value; }
        }

        TaxClassEntity defaultEUUserTaxClass;
        [IgnoreServicePropertyInfos]
        public TaxClassEntity DefaultEUUserTaxClass
        {
            get { return defaultEUUserTaxClass; }
            set { defaultEUUserTaxClass = value; }
        }
        #endregion

        #region ITaxEngineModeEntity Members


        ITaxClassEntity ITaxEngineModeEntity.DefaultUserTaxClass
        {
            get
            {
                return DefaultUserTaxClass;
            }
            set
            {
                // The cast lets through only a TaxClassEntity or null. Any other ITaxClassEntity
                // implementation throws InvalidCastException, and the field keeps its old value.
                DefaultUserTaxClass = (TaxClassEntity)value;
            }
        }

        ITaxClassEntity ITaxEngineModeEntity.DefaultEUUserTaxClass
        {
            get
            {
                return DefaultEUUserTaxClass;
            }
            set
            {
                // The same cast rule applies as for the default user class, and it writes the same
                // field as the public property.
                DefaultEUUserTaxClass = (TaxClassEntity)value;
            }
        }

        #endregion
    }
}
