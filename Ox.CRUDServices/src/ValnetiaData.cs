/*
 * Abstract data base that adds an account id to AbstractData and can carry the IWSIdentity it was
 * built for. The id is mapped as a segmented key and declared mandatory for all command-list
 * constraints.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.Utils;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;

namespace Ox.CRUDServices
{
	public abstract class ValnetiaData : AbstractData, IValnetiaData
	{
		private IWSIdentity _identity;
		public int AccountsId
		{
			get { return accountsId; }
			set { accountsId = value; }
		}
		/// <summary>
		/// The attributes map accountsId to column AccountsId as part of a segmented key, tie it to
		/// the IValnetiaData contract, and make it mandatory for list commands.
		/// </summary>
		[FieldMapping("AccountsId", SegmentedKey = true)]
		[ContratDataMemberCIL(typeof(IValnetiaData), "AccountsId", IgnoreCase = true, Filter = FiltreContratDataMemberType.TypeFiltre)]
		[SQLMandatoryFieldCommandList(Constraints = ConstraintsCommandListType.All)]
		private int accountsId;

		protected ValnetiaData(IData data)
			: base(data)
		{
		}

		protected ValnetiaData(int id)
			: base(id)
		{
		}

		protected ValnetiaData()
		{
		}

        /// <summary>
        /// Data valnetia constructor
        /// </summary>
        /// <param name="identity">Valnetia responsable context (data owner)</param>
        public ValnetiaData(IWSIdentity identity)
		{
			// Only this constructor sets the identity and copies its AccountId; the other
			// constructors leave Identity null and AccountsId 0 unless it is set later.
			accountsId = identity.AccountId;
			_identity = identity;
		}


        public IWSIdentity Identity
        {
            get { return _identity; }
        }
    }
}
