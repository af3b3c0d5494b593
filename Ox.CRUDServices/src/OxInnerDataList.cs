using System;
using System.Collections.Generic;
using System.Data;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxSecurity;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Ressources;

namespace Ox.CRUDServices
{
	/// <summary>
	/// Classe Dataliste pour les objet de type IxdeNia.Sys.ITCData.Data.ITCDataList 
	/// </summary>
    public class OxInnerDataList<T, IT> : ITCDatasItems<IT>, IAgregatIdentity
	{
		#region Identity

		/// <summary>
		/// Accès avec wsIdentity De l'user manager
		/// </summary>
		public IWSIdentity Identity
		{
			get { return _identity; }
		}
		private IWSIdentity _identity;

        #endregion


        #region NewInstanceCallBack

		/// <summary>
		/// Set callback method for new instance data
		/// </summary>
		public NewDataObjectHandler<IT> NewInstanceCallBack
		{
			set
			{
				_newInstanceCallBack = value;
			}
		}
		private NewDataObjectHandler<IT> _newInstanceCallBack;
		/// <summary>
		/// Uses the caller's factory if one is set, else a default instance of the mapped root
		/// type.
		/// </summary>
		private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
		{
			if (this._newInstanceCallBack != null)
				return this._newInstanceCallBack(this, args);
			return ClassUtils.NewInstance(RootMap.MapType);
		}
		
		#endregion

		/// <summary>
		/// Without an identity, BeforeSelect throws, so such a list cannot select.
		/// </summary>
		internal OxInnerDataList(Type typeOfData) : this(null, typeOfData) {}
		internal OxInnerDataList(IWSIdentity identity, Type typeOfData)
			: base(typeOfData)
		{
			_identity = identity;
		}

		#region DataTableToList

		// flux contenant la liste retournée par le SELECT
		// memorisation de la mise en forme pour éviter les 
		// application en mode multi-enregistrement consécutifs
        private List<IT> _fluxDataList;

		/// <summary>
		/// Builds the list once per select; repeated calls return the same cached list until
		/// BeforeSelect clears it.
		/// </summary>
		protected sealed override List<IT> DataTableToList(DataTable flux)
		{
			if (this._fluxDataList == null)
			{
				this._fluxDataList = new List<IT>(flux.Rows.Count);
				ITCPersistanceDataUtils.ReadDataReader<T>(flux.CreateDataReader(), this._fluxDataList, new NewInstanceDataCILHandler(NewInstanceDataCILHandler));
			}
			return this._fluxDataList;
		}

		#endregion

		#region BeforeSelect

		/// <summary>
		/// Every select is restricted to the identity's account. With no identity it throws instead
		/// of reading all accounts.
		/// </summary>
		protected sealed override IITCCritere[] BeforeSelect(ITCSelectRequete commande, ITCManagerDriver context)
		{
			// for multiple-using of instance
			_fluxDataList = null;
			if (_identity != null)
			{
                return new IITCCritere[] { 
                    new ITCEqualExpression("AccountsId", this._identity.AccountId) 
                };
			}
			throw new Ox.Sys.ModelException.OxArgumentException("AccountId not defined");
		}
		#endregion

	}
}
