/*
 * Static access point to three factories, for address, contact and order business objects. Each
 * factory is a private nested class, instantiated once into a static readonly field and reachable
 * only through its interface-typed property, so callers cannot create factories themselves. Every
 * New method returns a newly constructed object on each call.
 */
#region using
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;
#endregion

namespace Ox.CommonApplicationServices
{
	static public class BusinessObjectsFactory
	{
		#region Fields
		private readonly static IAddressBOFactory _AddressBOFactory = new InnerAddressBOFactory();
		#endregion

		#region AddressFactory
		#region InnerAdressBOFactory
		private sealed class InnerAddressBOFactory : AbstractEntityFactory<IAddressBO>, IAddressBOFactory
		{
			#region NewAdressBO
			public IAddressBO NewAdressBO()
			{
				return new AddressBO();
			}
			#endregion
		}
		#endregion
		#endregion

		#region Fields
		private readonly static IContactBOFactory _ContactBOFactory = new InnerContactBOFactory();
		#endregion

		#region ContactFactory
		#region InnerContactBOFactory
		private sealed class InnerContactBOFactory : AbstractEntityFactory<IContactBO>, IContactBOFactory
		{
			#region NewContactBO(bool createAdress)
			/// <summary>
			/// True builds the contact around a new AddressBO; false delegates to the parameterless
			/// overload, so the contact is built without one.
			/// </summary>
			public IContactBO NewContactBO(bool createAdress)
			{
				if (createAdress)
					return new ContactBO(new AddressBO());
				return NewContactBO();
			}
			#endregion

			#region NewContactBO()
			public IContactBO NewContactBO()
			{
				return new ContactBO();
			}
			#endregion
		}
		#endregion
		#endregion

		#region Fields
		private readonly static IOrderBOFactory _OrderBOFactory = new InnerOrderBOFactory();
		#endregion

		#region OrderFactory
		#region InnerOrderBOFactory
		private sealed class InnerOrderBOFactory : AbstractEntityFactory<IOrderBO>, IOrderBOFactory
		{
			#region NewOrderBO()
			public IOrderBO NewOrderBO()
			{
				return new OrderBO();
			}
			/// <summary>
			/// The V2 order and order item types are created alongside the original ones by the
			/// same factory instance.
			/// </summary>
			public IOrderV2BO NewOrderV2BO()
			{
				return new OrderV2BO();
			}
			#endregion

			#region NewOrderItemBO()
			public IOrderItemBO NewOrderItemBO()
			{
				return new OrderItemBO();
			}
			public IOrderV2ItemBO NewOrderV2ItemBO()
			{
				return new OrderV2ItemBO();
			}
			#endregion
		}
		#endregion
		#endregion

		#region properties
		/// <summary>
		/// These properties return the same factory instance on every call.
		/// </summary>
		static public IOrderBOFactory OrderBOFactory
		{
			get
			{
				return _OrderBOFactory;
			}
		}

		static public IContactBOFactory ContactBOFactory
		{
			get
			{
				return _ContactBOFactory;
			}
		}

		static public IAddressBOFactory AddressBOFactory
		{
			get
			{
				return _AddressBOFactory;
			}
		}
		#endregion
	}
}
