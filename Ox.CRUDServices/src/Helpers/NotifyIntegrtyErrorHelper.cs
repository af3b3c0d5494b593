/*
 * Builds a plain-text integrity-error report for a mapped data object, holding the error type,
 * current time, calling method, mapped class, table, account and id. It then either emails the
 * report or throws it as an OxCRUDServiceException. Both public NotityDataError overloads call
 * BuildMessage first, add their extra text, and finish with SendMessage. They differ only in how
 * the caller's extra text is appended.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCDiagnostics.Helper;
using IxdeNia.Sys.Network.EMail;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Network;
using Ox.CRUDServices.Contracts;

namespace Ox.CRUDServices.Helpers
{
    /// <summary>
    /// Each method is marked NoInlining so that each stays a distinct stack frame, which the fixed
    /// depth passed to GetMethodCall below depends on.
    /// </summary>
    public static class NotifyIntegrtyErrorHelper
    {
        private const string ErrorType = "Error Type: {0}";
        private const string MethodName = "Method: {0}";
        private const string ClassName = "Class Name: {0}";
        private const string TableName = "Table Name: {0}";
        private const string AccountId = "AccountId: {0}";
        private const string ValnetiaID = "Valnetia ID: {0}";
        private const string DateError ="Date: {0}";
        /// <summary>
        /// Construction du message
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static StringBuilder BuildMessage<T>(T dataObject)
            where T : IValnetiaData
        {
            // The null check comes before GetType, which would otherwise fail with a
            // NullReferenceException.
            if (dataObject == null)
            {
                throw new Ox.Sys.ModelException.OxArgumentNullException("dataObject");
            }
            Type type = dataObject.GetType();
            // The class and table lines need mapping metadata, so an unmapped type stops the
            // report with an OxTechnicalException.
            if (!MapClassUtils.ClasseIsMappee(type))
            {
                throw new Ox.Sys.ModelException.OxTechnicalException(type.FullName + " not Mapped!");
            }
            var ci = MapClassUtils.MapClasse(type);
            var message = new StringBuilder();
            message.AppendLine(STRUtils.Format(ErrorType, "OxCRUDServiceException"));
            message.AppendLine(STRUtils.Format(DateError, DateTime.Now));
            // Resolving the caller is best effort: on failure the exception text goes into the
            // report and the rest of the report is still built.
            try
            {
                message.AppendLine(STRUtils.Format(MethodName, StackTraceHelper.GetMethodCall(2)));
            }
            catch (Exception ex)
            {
                message.AppendLine("Name of the calling method unresolved : " + ErreursUtils.ExceptionToString(ex));
            }
            
            message.AppendLine(STRUtils.Format(ClassName, ci.MapType.FullName));
            message.AppendLine(STRUtils.Format(TableName, ci.TableName));
            message.AppendLine(STRUtils.Format(AccountId, dataObject.AccountsId));
            // The last line uses Append rather than AppendLine, so each overload decides what
            // follows the id.
            message.Append(STRUtils.Format(ValnetiaID, dataObject.ValnetiaId));
            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SendMessage(StringBuilder message)
        {
            // With mail enabled the report is sent and the call returns normally; otherwise the
            // same text reaches the caller as an OxCRUDServiceException.
            if (EMailHelper.ManagerMailIsEnable)
            {
                OxEmailHelper.SendMail("WebCRUDServices", message.ToString());
            }
            else
            {
                throw new Ox.Sys.ModelException.OxCRUDServiceException(message.ToString());
            }
        }


        /// <summary>
        /// Notification de l'erreur d'intégrité
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NotityDataError<T>(T dataObject, params string[] messages)
            where T : IValnetiaData
        {
            var message = BuildMessage(dataObject);
            // The "Message(s):" section, preceded by a blank line, is added only when
            // CollectionUtils.IsElementArray accepts the array; the entries are then joined with
            // CRLF.
            if (CollectionUtils.IsElementArray(messages))
            {
                message.AppendLine(String.Empty);
                message.AppendLine("Message(s):");
                message.Append(STRUtils.ArrayStringToString(messages, "\r\n"));
            }
            SendMessage(message);
        }

        /// <summary>
        /// Notification de l'erreur d'intégrité
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NotityDataError<T>(T dataObject, StringBuilder messages)
            where T : IValnetiaData
        {

            var message = BuildMessage(dataObject);
            // A null builder adds nothing; otherwise its text is appended directly after the id
            // line's text.
            if (messages != null)
            {
                message.Append(messages.ToString());
            }
            SendMessage(message);
        }
    }
}
