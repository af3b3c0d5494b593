/*
 * Writes error reports for an application domain to text files and, when remote registration is
 * enabled, also mails them. Each public Save overload builds the same header through
 * BuildHeaderLog and appends its own body: a plain message, an unhandled exception or an error
 * result. It writes the whole text through InnerSave, then calls the matching InnerSendMail
 * overload. If the mail service reports an error, its details go to a second file whose name
 * starts with ErrorMail, so a failed notification still leaves a trace on disk.
 */
using System;
using System.Text;
using IxdeNia.Sys;
using IxdeNia.Sys.OxIO;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.Services
{
    [Serializable]
    [OxAppDomainService(CrossDomain = true)]
    [OxServiceComponent(TypeOfContractService = typeof(ILogErrorAppDomainService))]
    [OxManageInstanceService]
    internal sealed class _LogErrorAppDomainService : ITCMarshalByRefObject, ILogErrorAppDomainService
    {
        #region Méthodes internes ##############################
        /// <summary>
        /// Frees the mail result in the finally block whether or not the error check or the save
        /// throws. An error result produces a file named ErrorMail_ plus the identity's friendly
        /// name, for example ErrorMail_App1.
        /// </summary>
        static void InnerCheckResultEmail(IOxIdentityAppDomain identity, IResult result)
        {
            try
            {
                if (ResultServiceHelper.IsError(result))
                    InnerSave("ErrorMail" + "_" + identity.FriendlyName, result.DetailsException);
            }
            finally
            {
                ClassUtils.FreeObject(result);
            }
        }

        static void InnerSendMail(IOxIdentityAppDomain identity, string message)
        {
            // The enablement check uses the current app domain's identity, not the identity passed
            // in, so the report's owner does not decide whether mail is sent. When no email
            // service is found, nothing is sent and nothing is logged.
            if (RemoteRegistrationServiceHelper.IsEnabled(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain))
            {
                IOxEmailNoticationService service = OxAppDomainHelper.FindService<IOxEmailNoticationService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Crud);

                if (service is null == false)
                    InnerCheckResultEmail(identity, service.SendMail(identity, null, message));
            }
        }

        static void InnerSendMail(IOxIdentityAppDomain identity, IOxAppDomainErrorArgs args)
        {
            if (RemoteRegistrationServiceHelper.IsEnabled(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain))
            {
                IOxEmailNoticationService service = OxAppDomainHelper.FindService<IOxEmailNoticationService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Crud);

                if (service is null == false)
                    InnerCheckResultEmail(identity, service.SendMail(identity, null, args));
            }
        }

        static void InnerSendMail(IOxIdentityAppDomain identity, UnhandledExceptionEventArgs e)
        {
            if (RemoteRegistrationServiceHelper.IsEnabled(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain))
            {
                IOxEmailNoticationService service = OxAppDomainHelper.FindService<IOxEmailNoticationService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Crud);

                if (service is null == false)
                    InnerCheckResultEmail(identity, service.SendMail(identity, null, e));
            }
        }

        /// <summary>
        /// Any failure in finding, creating or writing the directory is swallowed, so this method
        /// never throws back into the caller's error path. The file name is the directory path, a
        /// timestamp, an underscore, nameFile and .OxLog.txt, for example
        /// &lt;dir&gt;&lt;timestamp&gt;_App1.OxLog.txt.
        /// </summary>
        static void InnerSave(string nameFile, string log)
        {
            try
            {
                ITCStrings stringErreur = new ITCStrings(CollectionUtils.NewArray(log));
                IITCDirInfo rep;

                rep = IOEnvironnementUtils.GetDirInfo("LogError");
                // CreateDirectory does nothing when the folder already exists, so it matters only
                // for the first log written.
                System.IO.Directory.CreateDirectory(rep.DirFullName);
                stringErreur.SaveToFile(rep.DirFullName + DateUtils.NowTemplateDateTimeFileLong() + "_" + nameFile + ".OxLog.txt");
                stringErreur.Dispose();
                stringErreur = null;
            }
            catch { }
        }

        static StringBuilder BuildHeaderLog(IOxIdentityAppDomain identity, bool IsTerminating)
        {
            StringBuilder log = new StringBuilder();

            try
            {
                log.AppendLine(IxdeNia.Sys.ITCDiagnostics.ITCRuntimeEnvironmentInfos.GetRuntimeEnvironment());
                log.AppendLine("----------------------------------------");
                log.AppendLine("Date : " + DateUtils.DateTimeToString(DateTime.Now, "dd/MM/yyyy HH:mm:ss.fff"));
                log.AppendLine("Is Terminating : " + IsTerminating.ToString());
                log.AppendLine("Is UnhandledException : true");
                log.AppendLine("----------------------------------------");
                log.AppendLine("Assembly: " + identity.FriendlyName);
                log.AppendLine("AssemblyId: " + identity.AssemblyId.ToString());
                log.AppendLine("AssemblyName: " + (identity.EntryAssemblyName is null ? "EntryAssemblyName is Null" : identity.EntryAssemblyName.FullName));
                log.AppendLine("IsPlugIn: " + identity.IsPlugIn.ToString());
                // Root, Owner and Position are read only for plug-ins; for other identities those
                // members are not touched.
                if (identity.IsPlugIn)
                {
                    log.AppendLine("Root   : " + identity.Root.FriendlyName);
                    log.AppendLine("Owner   : " + identity.Owner.FriendlyName);
                    log.AppendLine("Position   : " + identity.Position);
                }
                log.AppendLine("----------------------------------------");
            }
            catch (Exception ex)
            {
                // If any identity member throws, such as a null Root on a plug-in, the lines
                // written so far are kept and the exception text is appended. The header is then
                // returned partial rather than lost.
                log.AppendLine(OxErrorHelper.ExceptionToString(ex, true));
            }
            return log;
        }
        #endregion Méthodes internes

        #region ILogErrorAppDomainService ########################################
        public void Save(IOxIdentityAppDomain identity, string log)
        {
            StringBuilder buf = BuildHeaderLog(identity, false);

            try
            {
                buf.AppendLine(log);
            }
            catch (Exception e)
            {
                buf.AppendLine(OxErrorHelper.ExceptionToString(e, true));
            }

            // Only the header and the body are guarded. The identity must be non-null, because
            // this argument reads identity.FriendlyName outside any try block.
            InnerSave(identity.FriendlyName, buf.ToString());
            // The file is written before mailing, so the local log exists even if the mail lookup
            // or send throws.
            InnerSendMail(identity, log);
        }

        public void Save(IOxIdentityAppDomain identity, UnhandledExceptionEventArgs e)
        {
            // Passes the event's IsTerminating flag into the header, unlike the string overload,
            // which always writes false.
            StringBuilder buf = BuildHeaderLog(identity, e.IsTerminating);

            try
            {
                buf.AppendLine(ErreursUtils.ExceptionToString(ErreursUtils.GeUnhandledException(e), true));
            }
            catch (Exception exception)
            {
                buf.AppendLine(OxErrorHelper.ExceptionToString(exception, true));
            }

            InnerSave(identity.FriendlyName, buf.ToString());
            InnerSendMail(identity, e);
        }

        public void Save(IOxIdentityAppDomain identity, IOxAppDomainErrorArgs args)
        {
            StringBuilder buf = BuildHeaderLog(identity, args.IsTerminating);

            try
            {
                buf.AppendLine(ErreursUtils.ExceptionToString(args.Result.Error, true));
            }
            catch (Exception exception)
            {
                buf.AppendLine(OxErrorHelper.ExceptionToString(exception, true));
            }

            InnerSave(identity.FriendlyName, buf.ToString());
            InnerSendMail(identity, args);
        }
        #endregion  ILogErrorAppDomainService
    }
}
