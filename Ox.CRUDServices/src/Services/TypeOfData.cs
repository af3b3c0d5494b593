using System;
using System.Collections;
using System.Collections.Generic;
using Ox.Sys;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Ressources;

namespace Ox.CRUDServices.Services
{
	/// <summary>
	/// Interface non typée dédiée a la classe collection TypeOfDataCollection.
	/// </summary>
    public interface ITypeOfData : IOxObject, IDisposable
	{
		ITCTypeInfoContratCIL InfoContratCIL { get;}
		Type TypeOfClassData { get;}
		Type TypeOfContrat { get;}
		/// <summary>
		/// Factory used to create data objects of the mapped class.
		/// </summary>
		NewInstanceDataCILHandler NewInstanceData { get;}
	}

	/// <summary>
	/// Classe encapsulant les informations techniques nécessaires aux mécanismes automatiques génériques Serveur (et client).
	/// </summary>
	/// <typeparam name="T">La classe mappée sur une table de la base de donnée</typeparam>
	/// <typeparam name="IT">Le contrat des data (par défaut les interfaces sont mappées T:IT)</typeparam>
	public sealed class TypeOfData<T, IT> : OxObject, ITypeOfData
		where T : IT, IData
	{
		private ITCTypeInfoContratCIL _InfoContratCIL;
		/// <summary>
		/// Infos sur le contrat des données passées en attribut de type T.
		/// </summary>
		public ITCTypeInfoContratCIL InfoContratCIL
		{
			get { return this._InfoContratCIL; }
		}

		private Type _TypeOfClassData;
		/// <summary>
		/// Type T du contrat des données IT (T:IT).
		/// </summary>
		public Type TypeOfClassData
		{
			get { return this._TypeOfClassData; }
		}
		private Type _TypeOfContrat;
		/// <summary>
		/// Type contrat des données.
		/// </summary>
		public Type TypeOfContrat
		{
			get { return this._TypeOfContrat; }
		}

		private NewInstanceDataCILHandler _NewInstanceData;
		/// <summary>
		/// Callback de création des objet data en cours.
		/// </summary>
		public NewInstanceDataCILHandler NewInstanceData
		{
			get { return this._NewInstanceData; }
		}

		/// <summary>
		/// Default factory when none is given at construction.
		/// </summary>
		private object DefaultNewInstanceDataCILHandler(NewInstanceDataCILArgs args)
		{
			return ClassUtils.NewInstance(this._TypeOfClassData, true);
		}


		/// <summary>
		/// Owns the contract info and disposes it with itself.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();
			this._InfoContratCIL.Dispose();
		}

		public TypeOfData() : this(null) { }
		/// <summary>
		/// A null handler falls back to the default factory; the contract info is read from T, not
		/// IT.
		/// </summary>
		public TypeOfData(NewInstanceDataCILHandler newInstanceDataHandler)
		{
			this._TypeOfClassData = typeof(T);
			this._TypeOfContrat = typeof(IT);
			this._NewInstanceData = (newInstanceDataHandler == null ? DefaultNewInstanceDataCILHandler : newInstanceDataHandler);
			this._InfoContratCIL = ITCContratDataCILUtils.GetContratDataCIL(this._TypeOfClassData);
		}

	}

	/// <summary>
	/// Collection immuable des informations techniques mappées sur le contrat.
	/// </summary>
	public sealed class TypeOfDataCollection : OxObject, IEnumerable<ITypeOfData>
	{
		/// <summary>
		/// Keyed by contract type, so at most one entry per contract.
		/// </summary>
		private Hashtable _List;

		/// <summary>
		/// Permet d'ajouter un élément dans une collection dédiée au contrat.
		/// </summary>
		/// <typeparam name="T">Type cible.</typeparam>
		/// <typeparam name="IT">Contrat cible.</typeparam>
		public void Add<T, IT>(TypeOfData<T, IT> typeofData)
			where T : IT, IData
		{
			// Hashtable.Add throws ArgumentException when the same contract is added twice.
			this._List.Add(typeofData.TypeOfContrat, typeofData);
		}

		/// <summary>
		/// Permet d'ajouter un élément dans une collection dédié au contrat sans avoir entretien manuellement une instance.
		/// </summary>
		/// <typeparam name="T">Type cible.</typeparam>
		/// <typeparam name="IT">Contrat cible.</typeparam>
		public TypeOfData<T, IT> Add<T, IT>()
			where T : IT, IData
		{
			return Add<T, IT>((NewInstanceDataCILHandler)null);
		}
		/// <summary>
		/// Permet d'ajouter un élément dans une collection dédié au contrat sans avoir entretien manuellement une instance. Permet de mettre en place une création d'objet par callback.
		/// </summary>
		/// <typeparam name="T">Type cible.</typeparam>
		/// <typeparam name="IT">Contrat cible.</typeparam>
		/// <param name="newInstanceDataHandler">Callback de création d'objet.</param>
		public TypeOfData<T, IT> Add<T, IT>(NewInstanceDataCILHandler newInstanceDataHandler)
			where T : IT, IData
		{
			TypeOfData<T, IT> typeofData = new TypeOfData<T, IT>(newInstanceDataHandler);
			Add<T, IT>(typeofData);
			return typeofData;
		}

		/// <summary>
		/// Returns null when no entry was added for IT.
		/// </summary>
		public ITypeOfData GetTypeOfData<IT>()
		{
			return (ITypeOfData)this._List[typeof(IT)];
		}


		/// <summary>
		/// Disposes every entry it holds, so entries must not be shared with another owner.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			CollectionUtils.DisposeAll(this._List.Values);
			base.ExpliciteDispose();
		}

		public TypeOfDataCollection(int capacity)
		{
			this._List = new Hashtable(capacity);
		}
		public TypeOfDataCollection()
		{
			this._List = new Hashtable();
		}


		#region IEnumerable Membres



		/// <summary>
		/// Order follows the Hashtable and is not insertion order.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			foreach (DictionaryEntry item in this._List)
			{
				yield return item.Value;
			}
		}

		#endregion

		#region IEnumerable<ITypeOfData> Membres

		IEnumerator<ITypeOfData> IEnumerable<ITypeOfData>.GetEnumerator()
		{
			foreach (DictionaryEntry item in this._List)
			{
				yield return (ITypeOfData)item.Value;
			}
		}

		#endregion
	}
}
