/*
 * Maps rows of the DataCountryStates source to objects holding a state code, a state name, a
 * country ISO code and an integer key, for use through IDataCountryStates. Only Id and the three
 * text properties can be both read and written. ValnetiaId reads the same key as Id but rejects
 * writes, and AccountsId and RestrictedAdmin throw NotSupportedException on any get or set.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;

namespace Ox.WinCRUDServices
{
    [MapInfosOR("DataCountryStates", Isolation = TransactionIsolation.MyAccessMode)]
    [ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion))]  
    [FileConfigQuery("ConnectionString")]    
    public class DataCountryStates : Ox.Sys.OxObject, IDataCountryStates
    {
        /// <summary>
        /// The key is mapped with AutoPK = false, and Id is the only member that can change it.
        /// </summary>
        [FieldMapping("ID", PrimaryKey = true, AutoPK = false)]
        [ContratDataMemberCIL(typeof(IData), "ID", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        private int id;

        [FieldMapping("StateCode")]
        [ContratDataMemberCIL("StateCode", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string StateCode
        {
            get;
            set;
        }

        [FieldMapping("StateName")]
        [ContratDataMemberCIL("StateName", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string StateName
        {
            get;
            set;
        }

        [FieldMapping("CountryISOCode")]
        [ContratDataMemberCIL("CountryISOCode", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string CountryISOCode
        {
            get;
            set;
        }
        public DataCountryStates()
        {
        }


        /// <summary>
        /// Present only to satisfy the contract. Both accessors throw, so any caller that reads or
        /// writes it on this type fails.
        /// </summary>
        public int AccountsId
        {
            get
            {
                throw new System.NotSupportedException();
            }
            
            set
            {
                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Returns the same field as Id, so after Id = 12 this also reads 12. Assigning it throws
        /// instead.
        /// </summary>
        public int ValnetiaId
        {
            get
            {
                return id;
            }

            set
            {
                throw new System.NotSupportedException();
            }
        }

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Like AccountsId, both accessors throw NotSupportedException.
        /// </summary>
        public short RestrictedAdmin
        {
            get
            {
                throw new System.NotSupportedException();
            }
            set
            {
                throw new System.NotSupportedException();
            }
        }
    }
}
