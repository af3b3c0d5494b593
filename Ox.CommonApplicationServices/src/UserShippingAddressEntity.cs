/*
 * Holds one entry of a user's shipping address book as a serializable entity derived from
 * UserIdEntity. It has plain field-backed properties for the contact, the free-form and structured
 * address, state and country, phone and a default flag. Every accessor reads or writes its field
 * as given, with no trimming, conversion or cross-field checks, and UserShippingAddressValidator
 * is bound through the ServiceValidator attribute. The internal constructor puts a single space
 * into the inherited Email, and Clone returns a shallow copy.
 */
namespace Ox.CommonApplicationServices
{
	using System;
	#region using

	using System.Xml.Serialization;
	#endregion using

	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Entity;
	using Ox.CommonApplicationServices.Contracts;

	/// <summary>
	/// 	<para>---------------------------------------------------------------------</para>
	/// 	<para> Class				: UserShippingAddressEntity</para>
	/// 	<para> Base Class			: UserIdEntity</para>
	/// 	<para> Generation template	: LayerClass.vm</para>
	/// 	<para>---------------------------------------------------------------------</para>
	/// 	<para> Created Date  (yyyy-MM-dd) : 2012-02-15</para>
	/// 	<para> Created Time  : 18:39</para>
	/// 	<para>---------------------------------------------------------------------</para>
	/// </summary>
	/// 
	/// <resume>Fiche BDCOMMON...T_USER_ADDRESS_BOOK</resume>
	[
        XmlRoot("UserShippingAddress"),
        Serializable(),
        System.ComponentModel.TypeConverter
         (typeof(System.ComponentModel.ExpandableObjectConverter)),
        ProviderMemberNameEntity(typeof(ResourceMemberNameEntity)),
        ServiceValidator(typeof(UserShippingAddressValidator))
    ]
	public class UserShippingAddressEntity : UserIdEntity, IUserShippingAddressEntity
	{
        #region UserShippingAddressId

        #region LastUpdateDate
        /// <summary>
        /// Nullable, so an entry with no update time holds null rather than DateTime.MinValue. The
        /// property carries IgnoreServicePropertyInfosAttribute, which CountryID also carries but
        /// the other address fields do not.
        /// </summary>
        private DateTime? lastUpdateDate;

        /// <summary>
        /// 	<para>Update param to dispatch deamon</para>
        /// </summary>
        [IgnoreServicePropertyInfosAttribute()]
        public DateTime? LastUpdateDate
        {
            get
            {
                return this.lastUpdateDate;
            }

            // Stores whatever it is given, null included. This class neither stamps the time
            // itself nor compares it with earlier values, so the value changes only when a caller
            // assigns it.
            set
            {
                this.lastUpdateDate = value;
            }
        }
        #endregion LastUpdateDate

        #region AddressID
        /// <summary>
        /// A nullable int, so null means no identifier was supplied, which stays distinct from an
        /// identifier of 0.
        /// </summary>
        private int? addressID;

        /// <summary>
        /// Identify the address in terms of the client
        /// </summary>
        public int? AddressID
        {
            get
            {
                return this.addressID;
            }

            set
            {
                this.addressID = value;
            }
        }
        #endregion AddressID
        #endregion UserShippingAddressId

        #region AddressLabel
        /// <summary>
        /// Free text with no length limit, allowed set or uniqueness among a user's entries
        /// enforced here, so two entries may share a label.
        /// </summary>
        private string addressLabel;

        ///<summary>
        /// Property AddressLabel : for example "my work", "my home",...
        /// </summary>
        public string AddressLabel
        {
            get
            {
                return this.addressLabel;
            }

            set
            {
                this.addressLabel = value;
            }
        }
        #endregion AddressLabel

        #region Title
        /// <summary>
        /// Stored verbatim; nothing here restricts it to a fixed list of titles, and null is
        /// accepted.
        /// </summary>
        private string title;

        /// <summary>
        /// Title : Mr., Mrs., Ms., Dr., etc.
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                this.title = value;
            }
        }
        #endregion Title

        #region IUserShippingAddressEntity members

        #region FirstName
        private string firstName;

        /// <summary>
        /// 	<para>First name of contact.</para>
        /// </summary>
        public string FirstName
        {
            get
            {
                return this.firstName;
            }

            // Like every setter in this class, this assigns directly with no trimming, so " Ann "
            // keeps its spaces, and empty and null stay distinct.
            set
            {
                this.firstName = value;
            }
        }
        #endregion Property FirstName

        #region LastName
        private string lastName;

        /// <summary>
        /// 	<para>Last name of contact.</para>
        /// </summary>
        public string LastName
        {
            get
            {
                return this.lastName;
            }

            set
            {
                this.lastName = value;
            }
        }
        #endregion Property LastName

        #region Company
        private string company;

        /// <summary>
        /// 	<para>Company of contact.</para>
        /// </summary>
        public string Company
        {
            get
            {
                return this.company;
            }

            set
            {
                this.company = value;
            }
        }
        #endregion Property Company
        #region Address
        /// <summary>
        /// The free-form Address is independent of AddressL1 to AddressL4 and of the structured
        /// street, building and floor fields. None is derived from another, so changing one leaves
        /// the rest untouched.
        /// </summary>
        private string address;

        /// <summary>
        /// 	<para>Address : Address description, eg "10 main road".</para>
        /// </summary>
        public string Address
        {
            get
            {
                return this.address;
            }

            set
            {
                this.address = value;
            }
        }
        #endregion Property Address

        #region AddressL1
        /// <summary>
        /// Each address line is a separate optional field. A missing line is simply null, and lines
        /// are not shifted up when an earlier one is empty.
        /// </summary>
        private string addressL1;

        /// <summary>
        /// 	<para>AddressL1 : Address line 1,eg "New York".</para>
        /// </summary>
        public string AddressL1
        {
            get
            {
                return this.addressL1;
            }

            set
            {
                this.addressL1 = value;
            }
        }
        #endregion Property AddressL1

        #region AddressL2
        private string addressL2;

        /// <summary>
        /// 	<para>AddressL2 : Address line 2,eg "NY 10012".</para>
        /// </summary>
        public string AddressL2
        {
            get
            {
                return this.addressL2;
            }

            set
            {
                this.addressL2 = value;
            }
        }
        #endregion Property AddressL2

        #region AddressL3
        private string addressL3;

        /// <summary>
        /// 	<para>AddressL3 : Address line 3.</para>
        /// </summary>
        public string AddressL3
        {
            get
            {
                return this.addressL3;
            }

            set
            {
                this.addressL3 = value;
            }
        }
        #endregion Property AddressL3

        #region AddressL4
        private string addressL4;

        /// <summary>
        /// 	<para>AddressL4 : Address line 4.</para>
        /// </summary>
        public string AddressL4
        {
            get
            {
                return this.addressL4;
            }

            set
            {
                this.addressL4 = value;
            }
        }
        #endregion Property AddressL4

        #region AddressOtherInfo
        private string addressOtherInfo;

        /// <summary>
        /// 	<para>AddressOtherInfo : Other information, eg "enter by the garden".</para>
        /// </summary>
        public string AddressOtherInfo
        {
            get
            {
                return this.addressOtherInfo;
            }

            set
            {
                this.addressOtherInfo = value;
            }
        }
        #endregion Property AddressOtherInfo

        #region AddressStreet
        private string addressStreet;

        /// <summary>
        /// 	<para>AddressStreet : Address : street.</para>
        /// </summary>
        public string AddressStreet
        {
            get
            {
                return this.addressStreet;
            }

            set
            {
                this.addressStreet = value;
            }
        }
        #endregion Property AddressStreet

        #region AddressBuilding
        private string addressBuilding;

        /// <summary>
        /// 	<para>AddressBuilding : Address : building.</para>
        /// </summary>
        public string AddressBuilding
        {
            get
            {
                return this.addressBuilding;
            }

            set
            {
                this.addressBuilding = value;
            }
        }
        #endregion Property AddressBuilding

        #region AddressFloor
        /// <summary>
        /// A string rather than a number, so values such as "3B" fit as well as "3".
        /// </summary>
        private string addressFloor;

        /// <summary>
        /// 	<para>AddressFloor : Address : floor.</para>
        /// </summary>
        public string AddressFloor
        {
            get
            {
                return this.addressFloor;
            }

            set
            {
                this.addressFloor = value;
            }
        }
        #endregion Property AddressFloor

        #region ZipCode
        /// <summary>
        /// Kept as a string, so leading zeros survive: "01234" stays five characters, whereas an
        /// int would turn it into 1234.
        /// </summary>
        private string zipCode;

        /// <summary>
        /// 	<para>ZipCode : Address : ZipCode : eg : 95012, 94....</para>
        /// </summary>
        public string ZipCode
        {
            get
            {
                return this.zipCode;
            }

            set
            {
                this.zipCode = value;
            }
        }
        #endregion Property ZipCode

        #region City
        private string city;

        /// <summary>
        /// 	<para>City : address basics.</para>
        /// </summary>
        public string City
        {
            get
            {
                return this.city;
            }

            set
            {
                this.city = value;
            }
        }
        #endregion Property City

        #region State
        /// <summary>
        /// State and StateName are set separately, and nothing here keeps them consistent, so
        /// changing one does not update the other.
        /// </summary>
        private string state;

        /// <summary>
        /// 	<para>State : Address : State or province : eg, "France, CA", etc.</para>
        /// </summary>
        public string State
        {
            get
            {
                return this.state;
            }

            set
            {
                this.state = value;
            }
        }
        #endregion Property State

        #region StateName
        private string stateName;

        /// <summary>
        /// 	<para>StateName : Address : State name</para>
        /// </summary>
        public string StateName
        {
            get
            {
                return this.stateName;
            }
            set
            {
                this.stateName = value;
            }
        }
        #endregion Property StateName

        #region CountryISOCode
        /// <summary>
        /// CountryISOCode, CountryID and CountryName are three independent fields. Setting the ISO
        /// code neither looks up nor clears the identifier or the name, and no case normalization
        /// is applied.
        /// </summary>
        private string countryISOCode;

        /// <summary>
        /// 	<para>CountryISOCode : Address : Country ISO Code.</para>
        /// </summary>
        public string CountryISOCode
        {
            get
            {
                return this.countryISOCode;
            }

            set
            {
                this.countryISOCode = value;
            }
        }
        #endregion Property CountryISOCode

        #region CountryID
        /// <summary>
        /// XmlIgnore drops this field from XML serialization. A copy round-tripped through
        /// XmlSerializer comes back with CountryID null even when the original held, say, 33, while
        /// CountryISOCode and CountryName survive.
        /// </summary>
        private System.Nullable<int> countryID;

        /// <summary>
        /// 	<para>Address : Country identifier</para>
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore()]
        public System.Nullable<int> CountryID
        {
            get
            {
                return this.countryID;
            }

            set
            {
                // Assigning null clears the field.
                this.countryID = value;
            }
        }
        #endregion Property CountryID

        #region CountryName
        private string countryName;

        /// <summary>
        /// 	<para>CountryName : Address : Country name</para>
        /// </summary>
        public string CountryName
        {
            get
            {
                return this.countryName;
            }
            set
            {
                this.countryName = value;
            }
        }
        #endregion Property CountryName

        #region Phone
        /// <summary>
        /// Stored as typed, with no formatting or digit check here, so "+1 555 0100" and "5550100"
        /// are both kept unchanged.
        /// </summary>
        private string phone;

        /// <summary>
        /// Phone : Phone of contact.
        /// </summary>
        public string Phone
        {
            get
            {
                return this.phone;
            }

            set
            {
                this.phone = value;
            }
        }
        #endregion Property Phone

        #region DefaultAddress
        /// <summary>
        /// A plain bool, so it starts false, and an entry deserialized without this element also
        /// reads false. Nothing in this class ensures a user has exactly one default address.
        /// </summary>
        private bool defaultAddress;

        /// <summary>
        /// 	<para>DefaultAddress .</para>
        /// </summary>
        public bool DefaultAddress
        {
            get
            {
                return this.defaultAddress;
            }

            set
            {
                this.defaultAddress = value;
            }
        }
        #endregion Property DefaultAddress
        #endregion IUserShippingAddressEntity members

        /// <summary>
        /// Internal, so only this assembly creates instances directly. base() runs the UserIdEntity
        /// constructor before the Email assignment below, so any Email value set there is
        /// overwritten.
        /// </summary>
        internal UserShippingAddressEntity()
            : base()
        {
            // Uses a single space rather than null or empty. string.IsNullOrEmpty reports it as
            // present while string.IsNullOrWhiteSpace reports it as blank, so checks on Email
            // depend on which test is used.
            this.Email = " ";
        }

        /// <summary>
        /// Declared with new, which hides rather than overrides any inherited Clone. A call made
        /// through a base-typed reference therefore runs the base method, not this one, and the
        /// object result needs a cast.
        /// </summary>
        public new object Clone()
        {
            // MemberwiseClone makes a shallow copy. This class's fields are strings, bools and
            // nullable value types, so the copy can be changed without touching the original, but
            // any reference-type field held by the base classes is shared by both.
            return this.MemberwiseClone();
        }
	}
}
