using System;
using System.Collections;
namespace IxdeNia.Sys.ITCData.Data
{
	using IxdeNia.Sys.Interfaces;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
	using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
	using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
	using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;

	/// <summary>
	/// Contexte d'exécution d'une commande sur la base de données!
	/// </summary>
	public interface IITCDBContext : IDisposable, IITCObject, IITCDisposable, IITCBaseObject
	{
		object Sender { get; }
		IITCManagerDriver ManagerDriver { get; }
		IITCMapClasse Map { get; }
		IITCSQLCommande SqlCommand { get; }
		object DataObject { get; }
	}

	/// <summary>
	/// Fabrique de IITCDBContext!
	/// </summary>
	public interface IITCDBContextFactory : IDisposable, IITCObject, IITCDisposable, IITCBaseObject
	{
		IITCDBContext NewDBContext(IITCManagerDriver ManagerDriver, IITCSQLCommande SqlCommand, object DataObject);
		IITCDBContext NewDBContext(object sender, IITCManagerDriver ManagerDriver, IITCMapClasse Map, IITCSQLCommande SqlCommand, object DataObject);
	}

	/// <summary>
	/// Traitement des erreurs de base de données!
	/// </summary>
	public interface IITCMapErrorProvider : IDisposable
	{
		/// <summary>
		/// The returned object is the outcome decided by the error provider for the failed command.
		/// </summary>
		object OnErrorDataBase(object sender, IITCMappingErrorProviderArgs args);
	}

	/// <summary>
	/// Fabrique de IITCMapErrorProvider!
	/// </summary>
	public interface IITCMapErrorProviderFactory : IDisposable
	{
		/// <summary>
		/// Each provider is built from the current context and the error-handling settings that
		/// enable it.
		/// </summary>
		IITCMapErrorProvider NewMapErrorProvider(object context, IITCSettingDBErrorHandler setting);
	}

	/// <summary>
	/// Mappage d'une procédure stockée!
	/// </summary>
	public interface IITCMapStoredProcedure : IITCObject, IITCDisposable, IDisposable, IITCBaseObject, IEnumerable, IITCMapClasse
	{
		bool ErrorProviderIsAvailable { get; }
		IITCMapErrorProvider ErrorProvider { get; }
		string ProcedureName { get; }
		StoredProcedureReturnMode ReturnMode { get; }
		MapStoredProcedureConnection ConnectionMode { get; }
		/// <summary>
		/// Whether the procedure may return more than one record set or row.
		/// </summary>
		bool AllowsMultipleRecords { get; }
		Type ReturnMapClass { get; }
		IITCMapChamp MapFieldReturnValue { get; }
		/// <summary>
		/// When true, the procedure return value is written to MapFieldReturnValue.
		/// </summary>
		bool ReturnValueIsMapped { get; }
		bool ReturnValueProviderIsAvailable { get; }
		IITCMapStoredProcedureReturnValueProvider ReturnValueProvider { get; }
		IITCDbDataInfos DbDataInfosReturnValue { get; }
	}

	/// <summary>
	/// Fournisseur de la valeur de retour d'une procédure stockée!
	/// </summary>
	public interface IITCMapStoredProcedureReturnValueProvider : IDisposable
	{
		IITCDbDataInfos DbDataInfos(object sender, IITCMappingReturnValueProviderArgs args);
		object GetReturnValue(object sender, IITCMappingReturnValueProviderArgs args);
	}

	/// <summary>
	/// Arguments transmis lors d'une erreur de base de données!
	/// </summary>
	public interface IITCMappingErrorProviderArgs : IDisposable
	{
		IITCSQLCommande SQLCommand { get; }
		ITCTypeRequete CommandType { get; }
		IITCManagerDriver Context { get; }
		Exception Error { get; }
		Exception DbError { get; }
		/// <summary>
		/// Nullable because a failure may not come from the database and so carry no driver error
		/// code.
		/// </summary>
		int? DbErrorCode { get; }
		int? ClassError { get; }
		/// <summary>
		/// True when the failure came from the database, in which case DbError and DbErrorCode are
		/// meaningful.
		/// </summary>
		bool IsDBError { get; }
		IITCDbErrorInfos DbErrorInfos { get; }
		object DataObject { get; }
	}

	/// <summary>
	/// Arguments d'erreur pour une requête!
	/// </summary>
	public interface IITCMappingErrorProviderQArgs : IITCMappingErrorProviderArgs, IDisposable
	{
		IITCMapClasse MapInfos { get; }
	}

	/// <summary>
	/// Arguments d'erreur pour une procédure stockée!
	/// </summary>
	public interface IITCMappingErrorProviderSPArgs : IITCMappingErrorProviderArgs, IDisposable
	{
		IITCMapStoredProcedure MapStoredProcedureInfos { get; }
	}

	/// <summary>
	/// Arguments transmis au fournisseur de la valeur de retour!
	/// </summary>
	public interface IITCMappingReturnValueProviderArgs : IDisposable
	{
		bool IsDbNull { get; }
		object ReturnValue { get; }
		IITCMapStoredProcedure MapStoredProcedureInfos { get; }
	}

	/// <summary>
	/// Paramétrage de la gestion des erreurs de base de données!
	/// </summary>
	public interface IITCSettingDBErrorHandler : _IITCSettingDBErrorHandler, IITCObject, IITCDisposable, IDisposable, IITCBaseObject, IITCSyncClasse
	{
		IITCMapErrorProvider ErrorProvider { get; }
		/// <summary>
		/// Wraps a failure and its command context into the arguments handed to the error provider.
		/// </summary>
		IITCMappingErrorProviderArgs NewMappingErrorProviderArgs(Exception error, IITCDBContext dbContext);
	}

	/// <summary>
	/// Fabrique de IITCSettingDBErrorHandler!
	/// </summary>
	public interface IITCSettingDBErrorHandlerFactory
	{
		IITCSettingDBErrorHandler GetSettingDBErrorHandler();
	}

	/// <summary>
	/// Paramétrage de la gestion des erreurs pour un type de requête!
	/// </summary>
	public interface _IITCQueryErrorHandler : _IITCSettingDBErrorHandler
	{
		ITCTypeRequete CommandType { get; }
	}

	/// <summary>
	/// Valeurs du paramétrage de la gestion des erreurs de base de données!
	/// </summary>
	public interface _IITCSettingDBErrorHandler
	{
		bool Enabled { get; }
		Type ExceptionType { get; }
		Type MapErrorProviderType { get; }
		Type MapErrorProviderFactoryType { get; }
		/// <summary>
		/// When true, only database errors go to the handler; other exceptions are left as they
		/// are.
		/// </summary>
		bool DbErrorOnly { get; }
		bool Retry { get; }
		/// <summary>
		/// Stored as a byte, so at most 255 retries can be configured.
		/// </summary>
		byte RetryCount { get; }
		/// <summary>
		/// Wait between retries; its unit is defined by the code that performs the retry.
		/// </summary>
		int Delay { get; }
	}
}
