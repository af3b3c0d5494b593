/*
 * Fixed snapshot of a failure: the thrown exception, the underlying database exception, and the
 * class and code the given error manager derives from it. All of these are computed once in the
 * constructor.
 */
using System;

using IxdeNia.Sys.ITCData;


namespace IxdeNia.Sys.ITCData.GenericDrivers.Interfaces
{

	[Serializable]
	public sealed class ITCDbErrorInfos : ITCObject , IITCDbErrorInfos
	{
        private Exception error;
        private Exception dbError;
        private byte dbClassError;
		private int dbErrorCode;


        #region Constructor
        /// <param name="error"></param>
        /// <param name="innerDbError"></param>
        /// <param name="dbErrorManager"></param>
        public ITCDbErrorInfos(Exception error, Exception innerDbError, IITCDbErrorManager  dbErrorManager)
        {
            this.error = error;
            this.dbError = innerDbError;

            // The manager is dereferenced without a check. Class and code are taken from the inner
            // database exception, not from the outer one.
            this.dbClassError = dbErrorManager.GetDbClassError(dbError);
            this.dbErrorCode = dbErrorManager.GetDbErrorCode(dbError);
        }


        /// <param name="error"></param>
        /// <param name="dbErrorManager"></param>
        public ITCDbErrorInfos(Exception error, IITCDbErrorManager dbErrorManager)
        {
            this.error = error;
            // Here the manager first searches the outer exception for the database error, and the
            // same two lookups follow.
            this.dbError = dbErrorManager.FindDbError(error);

            this.dbClassError = dbErrorManager.GetDbClassError(dbError);
            this.dbErrorCode = dbErrorManager.GetDbErrorCode(dbError);

        }

        #endregion


		#region Implement IErrorInfosDB Member

        public Exception Error
		{
			get
			{
				return this.error;
			}
		}

		public Exception DbError
		{
			get
			{
				return this.dbError;
			}
		}
		public byte DbClassError
		{
			get
			{
				return this.dbClassError;
			}
		}

		public int DbErrorCode
		{
			get
			{
				return this.dbErrorCode;
			}
		}

		#endregion

	}
}
