using System;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " OxDbVerXContext "
	/// <summary>
	/// Distinguishes an application upgrade from a database restore in callbacks.
	/// </summary>
	[Serializable]
	public enum OxDbVerXContext : int
	{
		MajApp = 0,
		RestoreDB = 1,
		/// <summary>Other name of MajApp, the upgrade of the product's database.</summary>
		ProductVersX = MajApp
	}
	#endregion

	#region " OxDbVersXStep "
	/// <summary>
	/// Order of callback phases; the values rise in the order they run.
	/// </summary>
	[Serializable]
	public enum OxDbVersXStep : int
	{
		Init = 0,
		Execute = 1,
		Finish = 2
	}
	#endregion
}
