/*
 * Serializable result of a connection test holding the connection string, a success flag and any
 * exception. Setters are internal, so only this assembly fills it in. IsDBError is derived from
 * Error rather than set directly.
 */
using System;
using System.Data.Common;

using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Utils;

namespace IxdeNia.Sys.ITCData.Utils
{
	#region Class TestConnectionResult

	[Serializable]
	public sealed class TestConnectionResult : ITCObject
	{
		#region Construction

		public TestConnectionResult() { }

		#endregion
		#region Properties

		public String ConnectionString
		{
			get;
			internal set;
		}

		private Boolean isOK;
		public Boolean IsOK
		{
			get { return isOK; }
			internal set { isOK = value; }
		}

		private Boolean isDBError;
		public Boolean IsDBError
		{
			get { return isDBError; }
		}

		private Exception error;
		public Exception Error
		{
			get { return error; }
			internal set
			{ 
				error = value;

				// The flag is only ever set to true. Later assigning null or a non-database
				// exception leaves it true.
				if((error != null) && error.ClassIs<DbException>())
					isDBError = true;
			}
		}
		#endregion
	};
	#endregion
}
