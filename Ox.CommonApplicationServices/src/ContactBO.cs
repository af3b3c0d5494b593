/*
 * Holds a contact's phone, title, names and company as strings, plus one AddressBO that the
 * contact owns. Replacing the address or disposing the contact passes the held address to
 * FreeAndNull, and Copy gives the copy an address of its own. The interface view of Address reads
 * and writes the same field, casting incoming values to AddressBO.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
	using IxdeNia.Sys.Interfaces;
	using IxdeNia.Sys.Utils;
	using Sys.OxServices.Entity;
	using Contracts;

	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[XmlRoot("Contact")]
	public sealed class ContactBO : BaseEntity, IContactBO, IITCloneable<ContactBO>
	{
		#region ExpliciteDispose
		
		/// <summary>
		/// The try/finally makes the base disposal run even if releasing the address throws.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			try
			{
				ClassUtils.FreeAndNull(ref this.address);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#endregion
	
		#region Member

		private string phone;
		private string title;
		private string fisrtName;
		private string lastName;
		private string company;
		private AddressBO address;

		#endregion


		#region Public properties

		public string Phone
		{
			get
			{
				return phone;
			}
			set
			{
				this.phone = value;
			}
		}

		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				this.title = value;
			}
		}

		public string FirstName
		{
			get
			{
				return fisrtName;
			}
			set
			{
				this.fisrtName = value;
			}
		}

		public string LastName
		{
			get
			{
				return lastName;
			}
			set
			{
				this.lastName = value;
			}
		}

		public string Company
		{
			get
			{
				return company;
			}
			set
			{
				this.company = value;
			}
		}

		public AddressBO Address
		{
			get
			{
				return address;
			}
			set
			{
				// The old address is handed to FreeAndNull before the new value is stored, so a
				// replaced address is not left held by this contact.
				ClassUtils.FreeAndNull(ref this.address);
				this.address = value;
			}
		}

		#endregion
		
		#region Constructors

        internal ContactBO(AddressBO address)
        {
            this.address = address;
        }

		internal ContactBO()
		{
			/* Empty */
		}

        #endregion

		#region access by interface

		IAddressBO IContactBO.Address
		{
			get
			{
				return this.address;
			}
			set
			{
				// Goes through the public setter so the old address is released in the same way. A
				// value that is not an AddressBO makes the cast throw InvalidCastException, while
				// null passes the cast.
				this.Address = (AddressBO)value;
			}
		}

		#endregion

		#region Public methods

		public ContactBO Copy()
		{
			// MemberwiseClone shares the address reference, so that reference is then replaced
			// with the address's own copy; a null address stays null in the result.
			ContactBO result = (ContactBO) this.MemberwiseClone();
			
			if (this.address != null)
			{
				result.address = this.address.Copy();
			}
			
			return result;
		}

		#region Clone implementation

		public object Clone()
		{
			return Copy();
		}

		#endregion

		#region ITCCLoneable implementation

		IContactBO IITCloneable<IContactBO>.Copy()
		{
			return Copy();
		}

		#endregion

		#endregion
	}
}
