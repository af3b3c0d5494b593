/*
 * Caches the Type objects of five error-handling contract interfaces once, in the static
 * constructor, and returns them through read-only properties. CompareExchangeAndCheckType uses
 * these types to check a type before it is stored in a caller's field. It checks only when the
 * incoming type differs from the stored one. A null incoming type clears the field without a
 * check. A non-null type that fails the interface check raises an exception of the caller's chosen
 * type.
 */
namespace IxdeNia.Sys.ITCData.Data
{
    internal static class DBErrorHandlerHelper
    {
        private static readonly System.Type _MapErrorProviderFactoryContract;
        private static readonly System.Type _QueryErrorHandlerContract;
        private static readonly System.Type _SettingDBErrorHandlerContract;
        private static readonly System.Type _MapErrorProviderContract;

        private static readonly System.Type _MapStoredProcedureReturnValueProviderContract;
        
        static DBErrorHandlerHelper()
        {
            _MapErrorProviderFactoryContract = typeof(IITCMapErrorProviderFactory);
            _QueryErrorHandlerContract = typeof(IITCQueryErrorHandler);
            _SettingDBErrorHandlerContract=typeof(IITCSettingDBErrorHandler);
            _MapErrorProviderContract = typeof(IITCMapErrorProvider);
            _MapStoredProcedureReturnValueProviderContract = typeof(IITCMapStoredProcedureReturnValueProvider);
        }

        public static System.Type MapErrorProviderFactoryContract
        {
            get
            {
                return _MapErrorProviderFactoryContract;
            }
        }

        public static System.Type QueryErrorHandlerContract
        {
            get
            {
                return _QueryErrorHandlerContract;
            }
        }

        public static System.Type SettingDBErrorHandlerContract
        {
            get
            {
                return _SettingDBErrorHandlerContract;
            }
        }

        public static System.Type MapErrorProviderContract
        {
            get
            {
                return _MapErrorProviderContract;
            }
        }

        public static System.Type MapStoredProcedureReturnValueProviderContract
        {
            get
            {
                return _MapStoredProcedureReturnValueProviderContract;
            }
        }

        #region Methods
        /// <summary>
        /// The stored type is replaced before it is checked. For example, with outType null and
        /// inType a class that does not implement contrat, outType becomes that class and then
        /// Except is thrown, so the caller's field keeps the rejected type. When outType already
        /// equals inType, nothing is checked, so a type stored earlier is never checked again.
        /// </summary>
        public static void CompareExchangeAndCheckType<Except>(System.Type inType, ref System.Type outType, System.Type contrat) where Except : System.Exception
        {
            if (outType != inType)
            {
                outType = inType;
                // A null outType skips CheckInterface and FullName, so resetting to null always
                // succeeds.
                if ((outType != null) && (!Sys.Utils.ClassUtils.CheckInterface(outType, contrat, false)))
                {
                    throw Sys.Utils.ClassUtils.NewInstance<Except>("Invalid type : " + outType.FullName + " not implemented " + contrat.FullName);
                }
            }
        }
        #endregion
    }
}
