/*
 * Holds a postal address as eight independent string fields (floor, building, street, other info,
 * city, country code, zip code and state), exposed through plain get/set properties with no
 * validation. The object is marked for binary and XML serialization under an "Address" root and
 * shows as an expandable node in property grids. Copies are made through Copy, and both Clone and
 * the interface's Copy route to it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    using IxdeNia.Sys.Interfaces;
    using Sys.OxServices.Entity;
    using Contracts;

    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("Address")]
    public sealed class AddressBO : BaseEntity, IAddressBO, IITCloneable<AddressBO>
    {
        #region Member

        /// <summary>
        /// Each field starts as null and stays null until its property is set; nothing here trims
        /// values, checks their length or rejects empty strings.
        /// </summary>
        private string floor;
        private string building;
        private string street;
        private string otherInfo;
        private string city;
        private string countryISOCode;
        private string zipCode;
        private string state;

        #endregion


        #region Constructors

        /// <summary>
        /// Internal, so code outside this assembly cannot create an address directly with new.
        /// </summary>
        internal AddressBO()
        {
            /* Empty */
        }

        #endregion


        #region Public properties

        public string Floor
        {
            get
            {
                return floor;
            }
            set
            {
                this.floor = value;
            }
        }

        public string Building
        {
            get
            {
                return building;
            }
            set
            {
                building = value;
            }
        }

        public string Street
        {
            get
            {
                return street;
            }
            set
            {
                street = value;
            }
        }

        public string OtherInfo
        {
            get
            {
                return otherInfo;
            }
            set
            {
                otherInfo = value;
            }
        }

        public string City
        {
            get
            {
                return city;
            }
            set
            {
                city = value;
            }
        }

        public string CountryISOCode
        {
            get
            {
                return countryISOCode;
            }
            set
            {
                countryISOCode = value;
            }
        }

        public string State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }

        public string ZipCode
        {
            get
            {
                return zipCode;
            }
            set
            {
                zipCode = value;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every field is an immutable string, so the
        /// copy is fully independent: setting City on the copy leaves the original's City
        /// unchanged.
        /// </summary>
        public AddressBO Copy()
        {
            return (AddressBO) MemberwiseClone();
        }

        #region Clone implementation

        /// <summary>
        /// Returns the same result as Copy, typed as object.
        /// </summary>
        public object Clone()
        {
            return Copy();
        }

        #endregion

        #region ITCCloneable implementation

        /// <summary>
        /// Explicit implementation that is reached only through an interface reference; it returns
        /// the same AddressBO that Copy builds, seen as IAddressBO.
        /// </summary>
        IAddressBO IITCloneable<IAddressBO>.Copy()
        {
            return Copy();
        }

        #endregion

        #endregion
    }
}
