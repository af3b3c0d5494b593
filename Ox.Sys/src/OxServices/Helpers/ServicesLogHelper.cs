/*
 * Static access point for web-service logging. Each method forwards directly to the IOxManagerLog
 * held in ManagerLog, so ManagerLog must be assigned before any logging call, or the call throws
 * NullReferenceException.
 */
using Ox.Sys.OxSecurity;

namespace Ox.Sys.OxServices.Helpers
{

    /// <summary>
    /// Classe permettant la gestion des log des services.
    /// </summary>
    public static class ServicesLogHelper
    {
        private static object internalStaticObjectShync;
        private static IOxManagerLog _ManagerLog;

        /// <summary>
        /// Creates the lock object lazily. CompareExchange publishes only the first object even
        /// when threads race, so every setter locks the same instance.
        /// </summary>
        private static object InternalStaticObjectShync
        {
            get
            {
                if (internalStaticObjectShync == null)
                    System.Threading.Interlocked.CompareExchange(ref internalStaticObjectShync, new object(), null);
                return internalStaticObjectShync;
            }
        }

        /// <summary>
        /// Retourne ou asseoit le manager qui permet d'intéragir avec les logs des WebServices.
        /// </summary>
        public static IOxManagerLog ManagerLog
        {
            get
            {
                return _ManagerLog;
            }
            // Only assignments take the lock. The getter and the forwarding methods read the field
            // directly.
            set
            {
                lock (InternalStaticObjectShync)
                    _ManagerLog = value;
            }
        }

        public static void SetErrorLog(System.Exception error, bool saveRequestFlux)
        {
            _ManagerLog.SetErrorLog(error, saveRequestFlux);
        } 

        public static void SetErrorLog(System.Exception error)
        {
            _ManagerLog.SetErrorLog(error);
        } 

        public static void SetWebServicesLog(IWSIdentity identity, int methodIdentifier)
        {
            _ManagerLog.SetWebServicesLog(identity, methodIdentifier);
        }

        public static void AddLog(IWSIdentity identity, int identifierMethod, string appID)
        {
            _ManagerLog.AddLog(identity, identifierMethod, appID);
        } 

        public static int CountCallWebServicesToDay(IWSIdentity identity, int? appId)
        {
            return _ManagerLog.CountCallWebServicesToDay(identity, appId);
        }

        public static void SetWebServicesLog()
        {
            _ManagerLog.SetWebServicesLog();
        }
    }
}
