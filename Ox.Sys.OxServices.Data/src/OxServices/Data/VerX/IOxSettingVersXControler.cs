using System;
using IxdeNia.Sys;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " IOxSettingVersXControler "
	/// <summary>
	/// Settings for one upgrade run: transaction use, callback types and restore permission.
	/// </summary>
	public interface IOxSettingVersXControler
	{
		//Transaction
		Boolean StartTransaction { get; set; }
		/// <summary>
		/// When true, exceptions raised in rollback are not propagated.
		/// </summary>
		Boolean IgnoreExceptionRollBack { get; }

		//Type global callback
		Type GlobalCallBack { get; }
		Type InitDataBaseCallBack { get; }
		Type TypeOfDataVersX { get; }
		Type TypeMapClass { get; }

		Boolean MajVersDB { get; }
		/// <summary>
		/// Null means no significant version is set for comparisons.
		/// </summary>
		Nullable<SignificantVersion> SignificantVersion { get; }
		Boolean AllowedRestoreDataBase { get; }

		/// <summary>
		/// A new instance of GlobalCallBack, or null when none is set.
		/// </summary>
		IOxDbVersXCallBack NewGlobalCallBack();

	}
	#endregion
}
