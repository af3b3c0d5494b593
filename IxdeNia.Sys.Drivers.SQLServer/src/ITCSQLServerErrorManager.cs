/*
 * Finds a SqlException in an exception, either the exception itself or one of its inner
 * exceptions, and reads its severity class, its error number or a wrapped info object. FindDbError
 * does the shared lookup for the three getters. Every public method rejects a null argument with
 * ITCArgNullException. The getters throw SQLServerErrorManagerException when no SqlException is
 * found, while IsDBError just returns false in that case.
 */
using System;
using IxdeNia.Sys.ITCData.GenericDrivers;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;

using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Drivers.SQLServer
{
    /// <summary>
    /// Gestion des erreurs pour sqlserver
    /// </summary>
    public sealed class ITCSQLServerErrorManager : ITCObject, IITCDbErrorManager  
    {
        /// <summary>
        /// Used as the argument name reported by ITCArgNullException.
        /// </summary>
        private const string STR_Error = "error";

        /// <summary>
        /// Types error
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public Exception FindDbError(Exception error)
        {
            if (error == null)
            {
                throw new ITCArgNullException(STR_Error);
            }

            // When the outer exception is already a SqlException it is returned as is, without
            // searching its inner exceptions.
            if (ClassUtils.ClassIs(typeOfDbError, error) == true)
            {
                return error;
            }

            // Otherwise the inner exceptions are searched for the SqlException type; callers treat
            // a non-SqlException result as "not found" through their as-casts.
            return ErreursUtils.FindInnerException(error, null, new Type[] {typeOfDbError});
        }

        /// <summary>
        /// GetDbClassError
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public byte GetDbClassError(Exception error)
        {
            if (error == null)
            {
                throw new ITCArgNullException(STR_Error);
            }

            System.Data.SqlClient.SqlException sqlException;
            sqlException = FindDbError(error) as System.Data.SqlClient.SqlException;
            if (sqlException != null)
            {
                // Class is the SQL Server severity level of the error.
                return sqlException.Class;
            }
            else
            {
                // The message names the outer exception's type, not the type of any inner one, for
                // example "System.InvalidOperationException not SqlException".
                throw new SQLServerErrorManagerException(error.GetType().FullName + " not SqlException");
            }
        }

        /// <summary>
        /// GetDbErrorCode
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public int GetDbErrorCode(Exception error)
        {
            if (error == null)
            {
                throw new ITCArgNullException(STR_Error);
            }

            System.Data.SqlClient.SqlException sqlException;
            sqlException = (FindDbError(error) as System.Data.SqlClient.SqlException);
            if (sqlException != null)
            {
                // Number is the server's error number for the SqlException that was found.
                return sqlException.Number;
            }
            else
            {
                throw new SQLServerErrorManagerException(error.GetType().FullName + " not SqlException");
            }
        }

        /// <summary>
        /// GetDbErrorInfos
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public IITCDbErrorInfos GetDbErrorInfos(Exception error)
        {
            if (error == null)
            {
                throw new ITCArgNullException(STR_Error);
            }

            System.Data.SqlClient.SqlException sqlException;
            sqlException = FindDbError(error) as System.Data.SqlClient.SqlException;
            if (sqlException != null)
            {
                // Both the original exception and the SqlException found inside it are passed on,
                // together with this manager.
                return new ITCDbErrorInfos(error, sqlException, this);
            }
            else
            {
                throw new SQLServerErrorManagerException(error.GetType().FullName + " not SqlException");
            }
        }

        /// <summary>
        /// IsDBError
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool IsDBError(Exception error)
        {
            if (error == null)
            {
                throw new ITCArgNullException(STR_Error);
            }
            // Uses a different helper from FindDbError and yields a boolean instead of throwing
            // when no SqlException is present.
            return ErreursUtils.GetInnerException(error, typeOfDbError, null) != null;
        }

        /// <summary>
        /// ErrorType
        /// </summary>
        public Type ErrorType
        {
            get { return typeOfDbError; }
        }

        /// <summary>
        /// Static and shared by all instances; every lookup and ErrorType use this one type.
        /// </summary>
        private static Type typeOfDbError = typeof (System.Data.SqlClient.SqlException);
    }
}
