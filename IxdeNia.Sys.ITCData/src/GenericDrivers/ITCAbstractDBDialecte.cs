/*
 * Base for SQL dialects: it keeps a non-empty identifier given at construction and builds
 * parameter names by putting that identifier in front of a field name. TOP-N support,
 * multi-request support, identity retrieval, the last auto-increment value and NOLOCK inclusion
 * are left to each concrete dialect.
 */
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace IxdeNia.Sys.ITCData.GenericDrivers
{
	public abstract class ITCAbstractDBDialecte : ITCObject, IITCDBDialecte
	{

        public abstract bool SupportedTopN(ITCTypeRequete requeteType);
		
		public abstract bool SupportedMultiReq{		get;}
        public abstract IITCScopIdentityRequete SQLScopeidentity(IITCMapChamp mapchamp);
        public abstract int GetLastAutoInc(ITCManagerDriver managerDriver);
        public abstract bool IncludeWithNoLock(ITCTypeRequete requeteType);

		private string _Identificateur = null;
        
		#region Implement IITCDBDialecte Member

		public string Identificateur
		{
            get { return _Identificateur; }
		}


		virtual public string FormatSQLNameParam(string in_NameChamp)
		{

            // Joins the two strings without checking the field name. With identifier "@" and field
            // "Nom" it returns "@Nom".
            return _Identificateur + in_NameChamp;
		}

		/// <param name="in_NameChamp"></param>
		virtual public string FormatNameParam(string in_NameChamp)
		{
			// A null or empty field name is rejected, so the result is never just the bare
			// identifier.
			if (STRUtils.IsNullOrEmpty(in_NameChamp))
			{
				throw new ITCArgNullException("FormatNameParam --> in_NameParam à null!");
			}

            return this._Identificateur + in_NameChamp;
		}

		#endregion

        #region  Constructor

		/// <param name="in_Identificateur"></param>
		protected ITCAbstractDBDialecte(string in_Identificateur)
		{
			// The identifier is checked once here and assigned nowhere else, so both formatting
			// methods always work with a non-empty prefix.
			if (STRUtils.IsNullOrEmpty(in_Identificateur))
			{
				throw new ITCArgNullException(this.GetType().FullName + " --> in_Identificateur à null!");
			}

			this._Identificateur = in_Identificateur;
		}


        #endregion 

	}
}
